/*
 * Tests the store scene, where each product button starts a billing purchase for its sku. Billing
 * answers unpaid unless GoogleIAB.paid is set. Most tests run the example as a child process. The
 * paid purchase instead runs the scenes inside the test process through Scenes.Register,
 * Engine.Load and Host.Run.
 */
using UnityEngine;

public class StoreTests
{
	/// <summary>
	/// Each entry is a button name and an sku suffix, split on ':'. UnlockCharBtn and PRO pack both
	/// buy propack.
	/// </summary>
	static readonly string[] skus = { "UnlockAdsBtn:noads", "UnlockCharBtn:propack", "Booster pack:boasterpack", "PRO pack:propack", "Super pack:superpack",
		"Mini Keys Pack:minikeyspack", "Mega pack:megapack", "Ultra pack:ultrapack", "Mega Keys Pack:megakeyspack", "Super SurPlus Pack:supersurpluspack", "Super Smash Pack:supersmashpack" };

	[Fact]
	public void TappingAProductAsksBillingWhichAnswersUnpaid()
	{
		// Taps each button once after a short wait.
		Run run = Run.Scene("StorePage", "", skus.Select(s => "tap " + s.Split(':')[0]).Prepend("wait 0.2").ToArray());
		Assert.Contains("[ads] banner hidden", run.Output);
		Assert.Contains("[billing] init YOUR_GOOGLE_PLAY_LICENSE_KEY", run.Output);
		foreach (string s in skus)
		{
			string tapped = run.After("tap " + s.Split(':')[0]);
			// The purchase line names any non-space prefix, a dot and the sku, and the line ends
			// there.
			Assert.Matches(@"\[billing\] purchase \S+\." + s.Split(':')[1] + "\n", tapped);
			Assert.Contains("queryInventorySucceededEvent. total purchases: 0, total skus: 2", tapped);
		}
		Assert.DoesNotContain("purchaseSucceededEvent", run.Output);
	}

	[Fact]
	public void OwnedNoAdsHidesItsButton()
	{
		// With NoAds owned, the button is inactive. Tapping it by name finds no object, and
		// tapping its screen point 650 600 buys nothing.
		Run run = Run.Scene("StorePage", "NoAds=\"true\"", "wait 0.2", "show UnlockAdsBtn", "tap UnlockAdsBtn", "tap 650 600");
		Assert.Contains("UnlockAdsBtn inactive", run.Output);
		Assert.Contains("no object UnlockAdsBtn", run.Output);
		Assert.DoesNotContain("[billing] purchase", run.Output);
	}

	[Fact]
	public void ArrowsSlideTheItemsAndHomeLoadsTheMenu()
	{
		// Seven next-arrow taps, given by screen point.
		string[] next = Enumerable.Repeat("tap 650 232", 7).ToArray();
		Run run = Run.Scene("StorePage", "", next.Prepend("wait 0.2").Concat(new[] { "wait 0.5", "show itemsGroup", "tap 650 936", "wait 0.5", "show itemsGroup", "tap homeBtn" }).ToArray());
		Assert.Equal(6, run.Count("Up It"));
		// The items move from y 6.9 to 5.75 after the tap at 650 936, a step of 1.15.
		Assert.Equal(6.9f, run.Position("itemsGroup", 1)[1], 2);
		Assert.Equal(5.75f, run.Position("itemsGroup", 2)[1], 2);
		Assert.Contains("[level] Menu", run.Output);
	}

	[Fact]
	public void APaidPurchaseReachesPurchaseSucceeded()
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		// The in-process run gets a fresh temp file through the same PLAYERPREFS variable that the
		// child runs use.
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.GetTempFileName());
		Console.SetOut(output);
		// GoogleIAB.paid is a static flag. The finally block resets it and restores Console.Out
		// even when a step throws.
		GoogleIAB.paid = true;
		try
		{
			// Scenes are registered first, then StorePage is loaded, then commands run as the
			// child process would read them.
			Scenes.Register();
			Engine.Load("StorePage");
			Host.Run("wait 0.2");
			Host.Run("tap UnlockCharBtn");
		}
		finally
		{
			GoogleIAB.paid = false;
			Console.SetOut(console);
		}
		Assert.Matches(@"\[billing\] purchaseSucceededEvent \S+\.propack", output.ToString());
		Assert.DoesNotContain("purchaseFailedEvent", output.ToString());
	}
}
