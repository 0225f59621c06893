/// <summary>
/// Tests the in-game menu: opening the upgrade panel, buying and choosing characters, starting a
/// run from the menu, and the settings, sign-in and store panels. Each test opens panels by tapping
/// named buttons with waits between taps. It reads prices from button textures and reads state from
/// printed positions and prefs.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// This opening is shared by the upgrade tests. The two-second waits around the tap give the
	/// panel time to appear before the next command.
	/// </summary>
	static readonly string[] upgrade = { "wait 2", "tap menuUGbtn", "wait 2" };

	[Fact]
	public void BuyingCharacterTwoWithCoinsThenPlayStartsTheRun()
	{
		// 12000 minus the 10000 price leaves 2000, and the unlocked count becomes 1.
		Run run = Run.Scene("Game", "Coins=12000", upgrade.Concat(new[] { "tap upgCHER2btn", "show body", "tap upgBUYbtn", "show upgBUYbtn", "tap upgPLAYbtn", "wait 1", "show Player", "show Main Camera", "show" }).ToArray());
		Assert.Equal("1", run.Prefs["TotalUnlockedChars"]);
		Assert.Equal("2000", run.Prefs["Coins"]);
		Assert.Contains("material textures/Body2", run.After("show body"));
		Assert.Contains("texture available", run.After("show upgBUYbtn"));
		// After a second of running, the runner is at z 1300–1400 and the camera trails it by at
		// most 20.
		float runner = run.Position("Player")[2], camera = run.Position("Main Camera")[2];
		Assert.InRange(runner, 1300, 1400);
		Assert.InRange(camera, runner - 20, runner);
		Assert.Contains("angles (10, 0, 0)", run.After("show Main Camera"));
		Assert.Matches(@"text _distance: [1-9]\d*", run.After("show"));
	}

	[Fact]
	public void EachCharacterShowsItsPriceAndTooFewCoinsBuyNothing()
	{
		// 124999 is one coin short of character 5's 125000, so its buy tap changes neither the
		// coins nor the unlocked count.
		Run run = Run.Scene("Game", "Coins=124999", upgrade.Concat(new[] { "tap upgCHER2btn", "show upgBUYbtn", "tap upgCHER3btn", "show upgBUYbtn",
			"tap upgCHER4btn", "show upgBUYbtn", "tap upgCHER5btn", "show upgBUYbtn", "tap upgBUYbtn", "tap upgCHER1btn", "show upgBUYbtn" }).ToArray());
		Assert.Contains("texture 10000", run.After("show upgBUYbtn", 1));
		Assert.Contains("texture 25000", run.After("show upgBUYbtn", 2));
		Assert.Contains("texture 75000", run.After("show upgBUYbtn", 3));
		Assert.Contains("texture 125000", run.After("show upgBUYbtn", 4));
		// Character 1 shows available rather than a price.
		Assert.Contains("texture available", run.After("show upgBUYbtn", 5));
		Assert.Equal("124999", run.Prefs["Coins"]);
		Assert.Equal("0", run.Prefs["TotalUnlockedChars"]);
	}

	[Fact]
	public void PlayOnALockedCharacterStartsNothing()
	{
		// With a locked character, the camera keeps the menu angles (15, -180, 0) because no run
		// starts.
		Run run = Run.Scene("Game", "", upgrade.Concat(new[] { "tap upgCHER3btn", "tap upgPLAYbtn", "wait 1", "show Main Camera" }).ToArray());
		Assert.Contains("angles (15, -180, 0)", run.After("show Main Camera"));
		Assert.DoesNotContain("isappStart", run.Output);
	}

	[Fact]
	public void SettingsSignInAndStorePanels()
	{
		Run run = Run.Scene("Game", "", "wait 2", "tap menuSETINGbtn", "wait 2", "tap SettingFB", "tap SettingCLOSE", "wait 2",
			"tap menuACHIVbtn", "tap menuACHIVbtn", "tap menuLBbtn", "tap menuSTOREbtn", "wait 2", "tap storeNEXTbtn", "wait 1",
			"show storeset1", "tap storePREVFbtn", "wait 1", "show storeset1", "tap storeBACKbtn", "wait 2", "show menuUGbtn");
		// The settings Facebook button opens the share link exactly once.
		Assert.Equal(1, run.Count("[open] https://www.facebook.com/sharer/sharer.php?u="));
		// The first achievements tap signs in and the second shows the achievements. After with
		// nth picks out each tap's own lines.
		Assert.Contains("[games] authenticate", run.After("tap menuACHIVbtn", 1));
		Assert.Contains("[games] showAchievements", run.After("tap menuACHIVbtn", 2));
		Assert.Contains("[games] showLeaderboard", run.After("tap menuLBbtn"));
		// storeNEXTbtn moves storeset1 to x -0.5, and storePREVFbtn moves it to 0.5.
		Assert.Equal(-0.5f, run.Position("storeset1", 1)[0]);
		Assert.Equal(0.5f, run.Position("storeset1", 2)[0]);
		Assert.Equal(0.1f, run.Position("menuUGbtn")[1], 2);
	}
}
