/// <summary>
/// Drives the settings scene and the web view callbacks by feeding URLs through the link command.
/// The tests check which web view hides, which pages open and when the program quits. They also
/// cover the promo and ad banners in the game scene.
/// </summary>
public class SettingsAndLinksTests
{
	[Fact]
	public void SettingsScreenShowsMoreGamesAndGoesHome()
	{
		// A link that carries an id opens that id's market page.
		Run run = Run.Scene("settings", "", "wait 0.2", "show mute", "tap Mg", "link https://example.com/go?id=com.other.game", "tap Home");
		Assert.Contains("inset 120x120", run.After("show mute"));
		Assert.Contains("[webview] WebViewBehavior shown", run.After("tap Mg"));
		Assert.Contains("[open] market://details?id=com.other.game", run.Output);
		Assert.Contains("[level] Menu", run.After("tap Home"));
	}

	[Fact]
	public void ExitPromptAnswersNoRateItAndYes()
	{
		// Each answer goes to a freshly shown prompt. hidWebView before link x leaves no view to
		// receive it.
		Run run = Run.Scene("settings", "", "wait 0.2", "call WebView myStart2", "link https://example.com/a?answer=no", "call WebView myStart2",
			"link https://example.com/a?answer=rateit", "call WebView myStart2", "call WebView hidWebView", "link x", "call WebView myStart2", "link https://example.com/a?answer=yes");
		Assert.Contains("[webview] WebViewBehavior2 hidden", run.After("link https://example.com/a?answer=no"));
		string rate = run.After("link https://example.com/a?answer=rateit");
		Assert.Contains("[webview] WebViewBehavior2 hidden", rate);
		Assert.Contains("[open] market://details?id=com.example.game", rate);
		Assert.Contains("no web view is showing", run.After("link x"));
		// Answering yes opens the goodbye page and then quits.
		Assert.Contains("[open] https://example.com/goodbye\n[quit]", run.After("link https://example.com/a?answer=yes"));
	}

	[Fact]
	public void LinksOpenAStorePageOnlyForAnIdLongerThanEight()
	{
		// An 8-character id, a link with no id, and the 8-character id again through the second
		// view all open nothing. Only the 9-character id opens a page.
		Run run = Run.Scene("settings", "", "wait 0.2", "tap Mg", "link https://example.com/go?id=12345678", "link https://example.com/plain",
			"call WebView myStart2", "link https://example.com/go?id=12345678", "link https://example.com/go?id=123456789");
		Assert.Equal(1, run.Count("[open]"));
		Assert.Contains("[open] market://details?id=123456789", run.Output);
	}

	[Fact]
	public void PromoBannerOpensItsLinkUntilClosed()
	{
		// After promoClose, a tap at 240 785 opens nothing more, so the link opens exactly once.
		Run run = Run.Scene("Game", "", "wait 0.2", "show promo", "tap promo", "tap promoClose", "tap 240 785", "show promo");
		Assert.Contains("texture promoBanner", run.After("show promo"));
		Assert.Equal(1, run.Count("[open] https://example.com/promo"));
		Assert.Contains("promo inactive", run.Output);
	}

	[Fact]
	public void BannerFollowsEachPageUnlessAdsWereBoughtOff()
	{
		string[] play = { "wait 2", "tap menuUGbtn", "wait 2", "tap upgPLAYbtn" };
		Run run = Run.Scene("Game", "", play);
		string menu = run.After("wait 2");
		// Within the first wait, the menu's last banner message must be shown, coming after any
		// hide.
		Assert.True(menu.LastIndexOf("[ads] banner shown") > menu.LastIndexOf("[ads] banner hidden"));
		Assert.Contains("[ads] banner hidden", run.After("tap upgPLAYbtn"));
		// NoAds stored with its quotes keeps the banner from ever showing.
		Assert.DoesNotContain("banner shown", Run.Scene("Game", "NoAds=\"true\"", play).Output);
	}
}
