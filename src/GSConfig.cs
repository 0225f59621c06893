/*
 * The leaderboard and achievement ids, and the distance achievements that the saved best has
 * earned.
 */
public class GSConfig {

	public const string LB_1 = "leaderboard_distance";
	public const string ACH_1 = "achievement_first_run";
	public const string ACH_2 = "achievement_2000";
	public const string ACH_3 = "achievement_3000";
	public const string ACH_4 = "achievement_4000";
	public const string ACH_5 = "achievement_5000";

	public static void checkAchievments () {
		int best = UnityEngine.PlayerPrefs.GetInt(GameEnums.Distance);
		if(best >2000) PlayGameServices.unlockAchievement(ACH_2,true);
		if(best >3000) PlayGameServices.unlockAchievement(ACH_3,true);
		if(best >4000) PlayGameServices.unlockAchievement(ACH_4,true);
		if(best >5000) PlayGameServices.unlockAchievement(ACH_5,true);
	}
}
