/*
 * Applies each page's banner setting from LoadXML, and opens the more-games view, the promo link
 * and the Facebook share page of the app's store link.
 */
using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;
	public const string APP_ID = "com.example.game";

	void Awake () {
		mee = this;
	}

	// Hides the banner where the page has none or ads were bought off.
	public void runActions (string page, int n) {
		bool banner;
		LoadXML.banners.TryGetValue(page, out banner);
		AdMobAndroid.hideBanner(!banner || PlayerPrefs.GetString(GameEnums.NoAds) == "true");
	}

	public static void moreGames () {
		WebViewTest.mee.myStart();
	}

	public static void promoUs () {
		Application.OpenURL(LoadXML.promoLink);
	}

	public static void postOnFacebook () {
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + System.Uri.EscapeDataString("https://play.google.com/store/apps/details?id=" + APP_ID));
	}
}
