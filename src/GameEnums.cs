/*
 * The PlayerPrefs key names.
 */
public class GameEnums {
	public const string Coins = "Coins";
	public const string Distance = "Distance";
	public const string Keys = "Keys";
	public const string TotalUnlockedChars = "TotalUnlockedChars";
	/// <summary>
	/// Read by gameConfigs with GetString, so only the string true turns banners off.
	/// </summary>
	public const string NoAds = "NoAds";
	public const string IsAppStart = "IsAppStart";
}
