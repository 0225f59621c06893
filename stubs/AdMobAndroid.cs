// Stand-in for the AdMob ads plug-in: keeps and logs whether the banner shows.
using UnityEngine;

public class AdMobAndroid
{
	public static bool bannerHidden;

	public static void hideBanner(bool shouldHide)
	{
		bannerHidden = shouldHide;
		Debug.Log("[ads] banner " + (shouldHide ? "hidden" : "shown"));
	}
}
