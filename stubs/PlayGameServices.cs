// Stand-in for the Google Play game services plug-in: a local sign-in that keeps the best score of
// each leaderboard and the unlocked achievements, and logs one line for each call.
using System.Collections.Generic;
using UnityEngine;

public enum GPGLeaderboardTimeScope { Unknown, Today, ThisWeek, AllTime }

public class PlayGameServices
{
	static bool signedIn;
	static readonly Dictionary<string, long> best = new Dictionary<string, long>();
	static readonly List<string> unlocked = new List<string>();

	public static bool isSignedIn()
	{
		Debug.Log("[games] isSignedIn " + signedIn);
		return signedIn;
	}

	public static void authenticate()
	{
		signedIn = true;
		Debug.Log("[games] authenticate: signed in");
	}

	public static void submitScore(string leaderboardId, long score)
	{
		long old;
		if (!best.TryGetValue(leaderboardId, out old) || score > old) best[leaderboardId] = score;
		Debug.Log("[games] submitScore " + leaderboardId + " " + score + " (best " + best[leaderboardId] + ")");
	}

	public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
	{
		if (!unlocked.Contains(achievementId)) unlocked.Add(achievementId);
		Debug.Log("[games] unlockAchievement " + achievementId);
	}

	public static void showAchievements()
	{
		Debug.Log("[games] showAchievements: " + string.Join(", ", unlocked));
	}

	public static void showLeaderboard(string leaderboardId, GPGLeaderboardTimeScope timeScope)
	{
		long score;
		best.TryGetValue(leaderboardId, out score);
		Debug.Log("[games] showLeaderboard " + leaderboardId + " " + timeScope + ": best " + score);
	}
}
