/*
 * Drives a Unity menu scene of GUITexture buttons: on start it opens the main menu, the character
 * upgrade screen or goes straight into play, then turns each tap into screen changes, character
 * purchases or social calls. Screens appear and leave through iTween tweens that move textures
 * between pairs of scene anchor objects or fade them, while menuactive, upgactive, setingsactive
 * and storeactive record which screens are up and gate some buttons. Coins, keys and unlocked
 * characters live in PlayerPrefs and are reread every frame and on each purchase. Start caches the
 * anchors and text objects that the other methods use.
 */
using System;
using UnityEngine;
using Prime31;
using Facebook;
using System.Collections.Generic;

/// <summary>
/// Needs an AudioSource on the same object, since it plays sound through the audio property. It
/// also expects every button, title and anchor to exist in the scene under the exact names passed
/// to GameObject.Find; if a name is not found, Find returns null and the member access that follows
/// throws.
/// </summary>
public class Menu_Vallavex : MonoBehaviour
{
		GUITexture[] MenuGUI;
		GUITexture[] SettingsGUI;
		GUITexture[] UpgradeGUI;
		GUITexture[] storeGUI;
		/// <summary>
		/// Every active GUITexture under this object, gathered once in Start and resized by
		/// resolutionIndependent; textures activated later are not in this array.
		/// </summary>
		GUITexture[] allscreens;
	int storecount=1;

		/// <summary>
		/// Root of the main-menu screen; Start collects its GUITextures into MenuGUI.
		/// </summary>
		public GameObject Menu;
		public GameObject Settings;
		public GameObject Upgrade;
		public GameObject stores;
		public GameObject menuground;
		/// <summary>
		/// Anchor objects whose positions serve only as tween targets: the ...main ones mark where
		/// footer and header items sit while shown, and the ...dwn and ...up ones mark where they
		/// park off-screen. Only their y is read.
		/// </summary>
		GameObject Menufootermainposs;
		GameObject Menufooterdwnposs;
		GameObject Menuheadmainposs;
		GameObject Menuheadupposs;
		/// <summary>
		/// Settings-panel anchors, used the same way: ...main is the shown position and ...dwn or
		/// ...up the hidden one. The sound anchors are read for x, the others for y.
		/// </summary>
		GameObject Setngbgmainposs;
		GameObject Setngbgdwnposs;
		GameObject Setngsoundmainposs;
		GameObject Setngsounddwnposs;
		GameObject Setngtitlemainposs;
		GameObject Setngtitleupposs;
		GameObject setingsfbmain;
		GameObject setingsfbdwn;
		/// <summary>
		/// Shown y for the five character buttons on the upgrade screen; UpgradeOut sends them to
		/// the footer's off-screen anchor rather than to an anchor of their own.
		/// </summary>
		GameObject Upgchericonmainposs;
		/// <summary>
		/// Scratch results written by the buttoncalculations helpers and read straight after by
		/// resolutionIndependent; they only ever hold the values for the last texture measured.
		/// </summary>
		float aspectRatio;
		float scaledWidth;
		float widthDivisor;
		float heightDivisor;
		/// <summary>
		/// Which screens are up. Each In or Out method sets its flag as soon as it is called,
		/// before its tweens finish; menuactive is the exception and turns true half a second after
		/// MenuIn. MouseClick uses these flags to ignore taps on the store and tap-to-start buttons
		/// of screens that are not shown. MenuOut reads upgactive and storeactive to decide whether
		/// the coin counter leaves too.
		/// </summary>
		bool upgactive;
		bool menuactive;
		bool setingsactive;
		bool storeactive;

		/// <summary>
		/// Read in Start to pick the opening screen: when either is true and no next level is
		/// pending, the upgrade screen opens instead of the main menu.
		/// </summary>
		public static bool fromlvlcomplete = false;
		public static bool formenu = false;
		/// <summary>
		/// Records where the store was entered from. UpgradeIn sets it, and the main-menu store
		/// button and Play clear it. The store back button reads it to return to either the upgrade
		/// screen or the main menu.
		/// </summary>
		bool fromupg  = false;
		public Camera cam;
		/// <summary>
		/// Name of the character to play, "Player1" to "Player5", written when Play starts a run.
		/// </summary>
		public static string charSelected = string.Empty;
		private GUIText totalKeys;
		GUIText Coins;
		int TotalCoins;
		private int Allkeys;
		/// <summary>
		/// Viewport units the key and coin texts move per frame while sliding. The step is per
		/// frame, not per second, so the slide speed follows the frame rate.
		/// </summary>
		float textspeed;
		/// <summary>
		/// Exactly one of these is true after Start or after any character tap. The selected one
		/// sets upgradecharector and the buy-button texture, and it decides what Play starts and
		/// what Buy tries to unlock.
		/// </summary>
		bool cher1active;
		bool cher2active;
		bool cher3active;
		bool cher4active;
		bool cher5active;
		GameObject charmainposs;
		GameObject charleftposs;
		GameObject charrightposs;
	/// <summary>
	/// Store anchors: their y marks where the two store page sets rise to and sink to. The x of the
	/// top and dwn anchors doubles as the parking spot on either side when paging with next and
	/// previous.
	/// </summary>
	GameObject storesetmainposs;
	GameObject storesettopposs;
	GameObject storesetdwnposs;
		/// <summary>
		/// Number 1 to 5 of the selected character, rewritten every frame in Update from the cher
		/// flags.
		/// </summary>
		public static int upgradecharector;
		public AudioClip MenuSound;
		public AudioClip PlaySound;
		/// <summary>
		/// Set true when Play starts a run from this menu.
		/// </summary>
		public static bool frommenu;
		private static Dictionary<string, int> bk;

		/// <summary>
		/// Runs once before the first Update. It seeds missing PlayerPrefs, caches components and
		/// anchors, chooses the opening screen and music, applies the mute state, and last of all
		/// resizes every texture to the screen.
		/// </summary>
		void Start ()
		{
				AudioListener.volume = 1;
				// Character 1 is preselected, so Update shows it as available on the first frame.
				cher1active = true;
				textspeed = 0.003f;
				setingsactive = false;
				// First-run defaults: three keys and no extra characters unlocked. The HasKey
				// guards leave existing saved values untouched.
				if (!PlayerPrefs.HasKey (GameEnums.Keys)) {
						PlayerPrefs.SetInt (GameEnums.Keys, 3);
				}
				if (!PlayerPrefs.HasKey (GameEnums.TotalUnlockedChars)) {
						PlayerPrefs.SetInt (GameEnums.TotalUnlockedChars, 0);
				}

				MenuGUI = Menu.transform.GetComponentsInChildren<GUITexture> ();
				// The GetComponentsInChildren search also includes this object's own GUITexture,
				// if it has one.
				allscreens = transform.GetComponentsInChildren<GUITexture> ();
				// The key and coin counters are GUIText objects. Update slides them vertically,
				// and OnGUI rewrites their text and font size.
				totalKeys = GameObject.Find ("totalkeystext").guiText;
				Coins = GameObject.Find ("Coins").guiText;
				// Anchor lookups happen once here. Every other object name is looked up again each
				// time it is used.
				Menufootermainposs = GameObject.Find ("MenuFooterMain");
				Menufooterdwnposs = GameObject.Find ("MenuFooterdwn");
				Menuheadmainposs = GameObject.Find ("MenuHeaderMain");
				Menuheadupposs = GameObject.Find ("MenuHeaderup");
				Setngbgmainposs = GameObject.Find ("setingBgMain");
				Setngbgdwnposs = GameObject.Find ("setingBgDwn");
				Setngsoundmainposs = GameObject.Find ("setingSoundMain");
				Setngsounddwnposs = GameObject.Find ("setingSoundDwn");
				Setngtitlemainposs = GameObject.Find ("setingTitleMain");
				Setngtitleupposs = GameObject.Find ("setingTitleUp");		
				setingsfbmain = GameObject.Find ("setingFBMain");	
				setingsfbdwn = GameObject.Find ("setingFBDwn");	
				charmainposs = GameObject.Find ("chermainposs");
				Upgchericonmainposs = GameObject.Find ("Upcheiconmain");
	storesetmainposs = GameObject.Find ("storesetmainposs");
	storesettopposs = GameObject.Find ("storesettopposs");
	storesetdwnposs = GameObject.Find ("storesetdwnposs");


		// Default clip; the branches below may replace or restart it.
		audio.clip = MenuSound;

				// A pending next level skips the menu: the play clip starts, the game-start flags
				// are raised and the in-game page actions run at once.
				if (Tryagain_Vallavex.nextlevel) {
						audio.clip = PlaySound;
						audio.Play ();
						LoopTrackCs.playermainposs = true;
						SmoothFollowCs.gamestrat = true;
						gameConfigs.mee.runActions (LoadXML.INGAME_page, 1);
				}
				// Runs when the scene is entered neither from a finished level nor from the
				// in-game menu, and slides the main menu in. This test does not look at nextlevel.
				// When nextlevel is true and both flags are false, this block also runs: it
				// switches the music back to MenuSound and runs the menu page actions after the
				// in-game ones.
				if (fromlvlcomplete == false && formenu == false) {
						audio.clip = MenuSound;
						audio.Play ();
						gameConfigs.mee.runActions (LoadXML.MENU_page, 1);
			MenuIn ();
				} else if (Tryagain_Vallavex.nextlevel == false) {
						audio.clip = MenuSound;		
						audio.Play ();
						gameConfigs.mee.runActions (LoadXML.MENU_page, 1);
			UpgradeIn ();
						// UpgradeIn does not bring the coin counter in, so it is tweened into the
						// header here; MenuIn does this itself.
						iTween.MoveTo (GameObject.Find ("menuCOIN").gameObject, iTween.Hash ("y", Menuheadmainposs.transform.position.y, "time", 0.7, "delay", .15, "easetype", "easeInOutQuint"));
		}
				
				// The three player power-up flags are reset to off whenever this scene starts.
				PlyerMStright.magnetEnabled = false;
				PlyerMStright.bonusEnabled = false;
				PlyerMStright.boosterEnabled = false;
		// When mute1 is not true, global volume goes to zero and mute1 is written false. Otherwise
		// volume is set to 1 and MenuSound is assigned and played again, which replaces any clip
		// the branches above started.
		if (mute.mute1 != true) {
			print ("mute");
			mute.mute1=false;
						AudioListener.volume = 0;

				} else {
						AudioListener.volume = 1;
			audio.clip=MenuSound;
						audio.Play ();
				}
				// Runs after the anchors and tweens are set up. It changes only pixelInset sizes,
				// not the transform positions that the tweens animate.
				resolutionIndependent ();
		}

		/// <summary>
		/// Each frame this keeps the volume up while unmuted, slides the key and coin texts, and
		/// passes a new click or tap to MouseClick. It also refreshes the selected character number
		/// and the buy-button texture.
		/// </summary>
		void Update ()
		{
				// Volume is forced to 1 every frame while mute1 is true, which overrides any other
				// change to AudioListener.volume.
				if (mute.mute1 == true) {
						AudioListener.volume = 1;
				}

		
		
				// GUIText positions are in viewport units, so 0.97 is just inside the top edge and
				// 1.25 is above it. With settings closed and no game started, both texts drift
				// down by textspeed until y is no more than 0.97; starting from 1.25 that takes
				// about 94 frames (0.28 / 0.003).
				if (totalKeys.transform.position.y > 0.97 && setingsactive == false && SmoothFollowCs.gamestrat == false) {
						totalKeys.transform.position = new Vector3 (totalKeys.transform.position.x, totalKeys.transform.position.y - textspeed, totalKeys.transform.position.z);
						Coins.transform.position = new Vector3 (Coins.transform.position.x, Coins.transform.position.y - textspeed, Coins.transform.position.z);
				}
				// While settings are open or a game has started, the texts drift up until they
				// reach 1.25, off the top. The two upward blocks are separate ifs, so when both
				// conditions hold the texts move 2 × textspeed per frame.
				if (totalKeys.transform.position.y < 1.25 && setingsactive == true) {
						totalKeys.transform.position = new Vector3 (totalKeys.transform.position.x, totalKeys.transform.position.y + textspeed, totalKeys.transform.position.z);
						Coins.transform.position = new Vector3 (Coins.transform.position.x, Coins.transform.position.y + textspeed, Coins.transform.position.z);
				}
				if (totalKeys.transform.position.y < 1.25 && SmoothFollowCs.gamestrat == true) {
						totalKeys.transform.position = new Vector3 (totalKeys.transform.position.x, totalKeys.transform.position.y + textspeed, totalKeys.transform.position.z);
						Coins.transform.position = new Vector3 (Coins.transform.position.x, Coins.transform.position.y + textspeed, Coins.transform.position.z);
				}
				// Only the frame on which the button goes down counts, so a held touch fires
				// MouseClick once.
				if (Input.GetMouseButtonDown (0)) {	
						MouseClick (Input.mousePosition);	
				}
				// Only the selected character's block does anything. Character 1 is always shown
				// as available.
				if (cher1active == true) {
						upgradecharector = 1;
						GameObject.Find ("upgBUYbtn").transform.guiTexture.texture=Resources.Load("available")as Texture2D;
				}
				// Characters 2 to 5 follow one rule: character N counts as available once
				// TotalUnlockedChars is at least N − 1. Otherwise the buy button shows the texture
				// named after the coin price that the Buy handler charges (10000, 25000, 75000,
				// 125000). The button is found and its texture loaded from Resources every frame.
				if (cher2active == true) {
						upgradecharector = 2;
						if (PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) >= 1) {
								GameObject.Find ("upgBUYbtn").transform.guiTexture.texture=Resources.Load("available")as Texture2D;
						} else {
								GameObject.Find ("upgBUYbtn").transform.guiTexture.texture=Resources.Load("10000")as Texture2D;
						}
				}
				if (cher3active == true) {

						upgradecharector = 3;
						if (PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) >= 2) {
								GameObject.Find ("upgBUYbtn").transform.guiTexture.texture=Resources.Load("available")as Texture2D;
						} else {
								GameObject.Find ("upgBUYbtn").transform.guiTexture.texture=Resources.Load("25000")as Texture2D;
						}
				}
				if (cher4active == true) {

						upgradecharector = 4;
						if (PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) >= 3) {
								GameObject.Find ("upgBUYbtn").transform.guiTexture.texture=Resources.Load("available")as Texture2D;
						} else {
								GameObject.Find ("upgBUYbtn").transform.guiTexture.texture=Resources.Load("75000")as Texture2D;
						}
				}
				if (cher5active == true) {
						upgradecharector = 5;
						if (PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) >= 4) {
								GameObject.Find ("upgBUYbtn").transform.guiTexture.texture=Resources.Load("available")as Texture2D;
						} else {
								GameObject.Find ("upgBUYbtn").transform.guiTexture.texture=Resources.Load("125000")as Texture2D;
						}
				}
		
		}

		/// <summary>
		/// Unity can call OnGUI several times per frame, once per GUI event. Each call rereads keys
		/// and coins from PlayerPrefs, so the counters follow any change without extra bookkeeping.
		/// </summary>
		void OnGUI ()
		{
				// Font size scales with screen width using integer division; for example 720 / 15
				// = 48 and 1080 / 15 = 72.
				totalKeys.fontSize = Screen.width / 15;
				Allkeys = PlayerPrefs.GetInt (GameEnums.Keys);
				totalKeys.text = Allkeys.ToString ();
				Coins.fontSize = Screen.width / 15;
				TotalCoins = PlayerPrefs.GetInt (GameEnums.Coins);
				Coins.text = TotalCoins.ToString ();
		
		}


		/// <summary>
		/// Tests the click position against each named button's screen rectangle in turn; both are
		/// in screen pixels with the origin at the bottom left. The tests are separate ifs, so one
		/// tap fires several handlers if their rectangles overlap. Most buttons have no screen-flag
		/// check, so which of them can be hit depends on where their tweens have moved them. Every
		/// call looks each object up by name again.
		/// </summary>
		void MouseClick (Vector2 position)
		{
				#region facebook

				// Posting is handed to gameConfigs.postOnFacebook; this handler only detects the
				// tap.
				if (GameObject.Find ("SettingFB").guiTexture.GetScreenRect ().Contains (position)) {
						gameConfigs.postOnFacebook ();
				}
				#endregion
				#region google achivement&leaderboards

				// A tap while signed out only starts Play Games sign-in. The achievements list
				// opens on a later tap, once isSignedIn reports true.
				if (GameObject.Find ("menuACHIVbtn").guiTexture.GetScreenRect ().Contains (position)) {
						print ("achievements");
						if (!PlayGameServices.isSignedIn ()) {
								PlayGameServices.authenticate ();
						} else {
								PlayGameServices.showAchievements ();
						}
				}
				// Same sign-in rule; when signed in, it shows the all-time board identified by
				// GSConfig.LB_1.
				if (GameObject.Find ("menuLBbtn").guiTexture.GetScreenRect ().Contains (position)) {
						if (!PlayGameServices.isSignedIn ()) {
								PlayGameServices.authenticate ();
						} else {
								PlayGameServices.showLeaderboard (GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime);
						}
				}
				#endregion

				#region settings&closebutton
				// Settings replaces the main menu. MenuOut runs before SettingsIn; with neither
				// the upgrade nor the store screen flagged, it also sends the coin counter off.
				// The setingsactive flag that SettingsIn raises makes Update slide the key and
				// coin texts up.
				if (GameObject.Find ("menuSETINGbtn").guiTexture.GetScreenRect ().Contains (position)) {
						MenuOut ();
						SettingsIn ();
				}
				// Closing settings brings the main menu back, and clearing setingsactive lets
				// Update slide the texts down again.
				if (GameObject.Find ("SettingCLOSE").guiTexture.GetScreenRect ().Contains (position)) {
						MenuIn ();
						SettingsOut ();
				}
				#endregion

				#region menu<->upgrade
				// UpgradeIn is called before MenuOut, so upgactive is already true when MenuOut
				// checks it and the coin counter stays on screen.
				if (GameObject.Find ("menuUGbtn").guiTexture.GetScreenRect ().Contains (position)) {//from menu to upgrade	
						UpgradeIn ();
						MenuOut ();
				}
				// Going back from the upgrade screen leaves fromupg set; only the main-menu store
				// button or Play clears it.
				if (GameObject.Find ("upgBACKbtn").guiTexture.GetScreenRect ().Contains (position)) {//frm upgrade to menu
						UpgradeOut ();
						MenuIn ();
				}
		// The tap area responds only after menuactive turns true, half a second after MenuIn, so a
		// tap during the entry animation is ignored.
		if (GameObject.Find ("menuTAP").guiTexture.GetScreenRect ().Contains (position)&&(menuactive==true)) {
				UpgradeIn ();
				MenuOut ();
		}
				#endregion

				#region upgradePLAYbuton
				// Starts a run with the selected character if it is unlocked, using the same N − 1
				// rule as the buy-button texture. On every tap the play clip starts and fromupg
				// and upgactive are cleared, before any unlock check.
				if (GameObject.Find ("upgPLAYbtn").guiTexture.GetScreenRect ().Contains (position)) {//onPLAYbtn
			fromupg=false;
			upgactive=false;
						audio.clip = PlaySound;
						audio.Play ();
			// Order matters here. gamestrat is raised before UpgradeOut, so UpgradeOut also sends
			// the coin counter off, and Update starts sliding the texts up. Only the character 1
			// block resets LoopTrackCs.h1Count.
			if (cher1active == true) {
								charSelected = "Player1";
								LoopTrackCs.playermainposs = true;
								SmoothFollowCs.gamestrat = true;
								gameConfigs.mee.runActions (LoadXML.INGAME_page, 1);	
								frommenu = true;
								LoopTrackCs.h1Count = 0;
								UpgradeOut ();
						}
						// Character 2 needs TotalUnlockedChars ≥ 1, and characters 3 to 5 need 2,
						// 3 and 4. A locked selection gets only the sound and flag changes above.
						if (cher2active == true && PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) >= 1) {
								charSelected = "Player2";
								LoopTrackCs.playermainposs = true;
								SmoothFollowCs.gamestrat = true;
								gameConfigs.mee.runActions (LoadXML.INGAME_page, 1);	
								frommenu = true;
								UpgradeOut ();
						}
						if (cher3active == true && PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) >= 2) {
								charSelected = "Player3";
								LoopTrackCs.playermainposs = true;
								SmoothFollowCs.gamestrat = true;
								gameConfigs.mee.runActions (LoadXML.INGAME_page, 1);		
								frommenu = true;
								UpgradeOut ();
						}
						if (cher4active == true && PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) >= 3) {
								charSelected = "Player4";
								LoopTrackCs.playermainposs = true;
								SmoothFollowCs.gamestrat = true;
								gameConfigs.mee.runActions (LoadXML.INGAME_page, 1);		
								frommenu = true;
								UpgradeOut ();
						}
						if (cher5active == true && PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) >= 4) {
								charSelected = "Player5";
								LoopTrackCs.playermainposs = true;
								SmoothFollowCs.gamestrat = true;
								gameConfigs.mee.runActions (LoadXML.INGAME_page, 1);			
								frommenu = true;
								UpgradeOut ();
						}
				}
				#endregion 

				#region charectorselect
				// Selecting a character only changes which cher flag is true. Update picks up the
				// change on the next frame and sets upgradecharector and the buy texture.
				if (GameObject.Find ("upgCHER1btn").guiTexture.GetScreenRect ().Contains (position)) {//onupgradecher1
						cher1active = true;
						cher2active = false;
						cher3active = false;
						cher4active = false;
						cher5active = false;
				}
				if (GameObject.Find ("upgCHER2btn").guiTexture.GetScreenRect ().Contains (position)) {//onupgradecher2


						cher1active = false;
						cher2active = true;
						cher3active = false;
						cher4active = false;
						cher5active = false;
				}
				if (GameObject.Find ("upgCHER3btn").guiTexture.GetScreenRect ().Contains (position)) {//onupgradecher3

						cher1active = false;
						cher2active = false;
						cher3active = true;
						cher4active = false;
						cher5active = false;
				}
				if (GameObject.Find ("upgCHER4btn").guiTexture.GetScreenRect ().Contains (position)) {//onupgradecher4

						cher1active = false;
						cher2active = false;
						cher3active = false;
						cher4active = true;
						cher5active = false;
				}
				if (GameObject.Find ("upgCHER5btn").guiTexture.GetScreenRect ().Contains (position)) {//onupgradecher5

						cher1active = false;
						cher2active = false;
						cher3active = false;
						cher4active = false;
						cher5active = true;
				}
		
				#endregion

				#region upgradeBUY
				// Buying character N (2 to 5) succeeds only while TotalUnlockedChars is below N −
				// 1 and the coins cover the price. A purchase sets TotalUnlockedChars to N − 1 and
				// deducts the price. Character 1 has no block, so tapping Buy with it selected
				// changes nothing.
				if (GameObject.Find ("upgBUYbtn").guiTexture.GetScreenRect ().Contains (position)) {//onupgradebuy			
						// Each condition rereads PlayerPrefs, and the cher flags are exclusive, so
						// at most one purchase happens per tap.
						if (cher2active == true && PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) < 1 && PlayerPrefs.GetInt (GameEnums.Coins) >= 10000) {
								PlayerPrefs.SetInt (GameEnums.TotalUnlockedChars, 1);
								PlayerPrefs.SetInt (GameEnums.Coins, PlayerPrefs.GetInt (GameEnums.Coins) - 10000);
						}
						// Availability is a threshold, so buying a higher character also makes
						// every lower one playable. Example: with 0 unlocked and 30000 coins,
						// buying character 3 sets TotalUnlockedChars to 2 and leaves 5000 coins,
						// and characters 2 and 3 both pass the Play check.
						if (cher3active == true && PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) < 2 && PlayerPrefs.GetInt (GameEnums.Coins) >= 25000) {
								PlayerPrefs.SetInt (GameEnums.TotalUnlockedChars, 2);
								PlayerPrefs.SetInt (GameEnums.Coins, PlayerPrefs.GetInt (GameEnums.Coins) - 25000);
						}
						if (cher4active == true && PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) < 3 && PlayerPrefs.GetInt (GameEnums.Coins) >= 75000) {
								PlayerPrefs.SetInt (GameEnums.TotalUnlockedChars, 3);
								PlayerPrefs.SetInt (GameEnums.Coins, PlayerPrefs.GetInt (GameEnums.Coins) - 75000);

						}
						if (cher5active == true && PlayerPrefs.GetInt (GameEnums.TotalUnlockedChars) < 4 && PlayerPrefs.GetInt (GameEnums.Coins) >= 125000) {
								PlayerPrefs.SetInt (GameEnums.TotalUnlockedChars, 4);
								PlayerPrefs.SetInt (GameEnums.Coins, PlayerPrefs.GetInt (GameEnums.Coins) - 125000);

						}
				}
				#endregion
		
				#region storeinandout

				// Store from the main menu. fromupg is cleared so that store back returns here,
				// and StoreIn runs before MenuOut so storeactive keeps the coin counter up.
				if (GameObject.Find ("menuSTOREbtn").guiTexture.GetScreenRect ().Contains (position)&&(menuactive==true)) {//onstorebtn
			fromupg=false;
						StoreIn ();
						MenuOut ();
				}
		// Store from the upgrade screen. fromupg stays true, as UpgradeIn set it, so store back
		// returns to the upgrade screen. UpgradeOut hides the coin counter only when gamestrat is
		// true.
		if (GameObject.Find ("upgSTOREbtn").guiTexture.GetScreenRect ().Contains (position)&&(upgactive==true)) {//onstorebtn
				StoreIn ();
				UpgradeOut ();
		}
		// Next page: set 1 slides sideways to the top anchor's x and set 2 takes the main x. Only
		// x is tweened, so the vertical position set by StoreIn or StoreOut is kept.
		if (GameObject.Find ("storeNEXTbtn").guiTexture.GetScreenRect ().Contains (position)&&(storeactive==true)) {
			iTween.MoveTo(GameObject.Find("storeset1").gameObject,iTween.Hash("x",storesettopposs.transform.position.x,
			                                                                                       "time",0.8,
			                                                                                       "delay",0.01,                                                                                   
			                                                                                       "easetype","easeOutQuint"                                                                                        
			                                                                                       )
			                                                       );
						iTween.MoveTo(GameObject.Find("storeset2").gameObject,iTween.Hash("x",storesetmainposs.transform.position.x,
			                                                                                       "time",0.8,
			                                                                                       "delay",0.01,                                                                                   
			                                                                                       "easetype","easeOutQuint"                                                                                        
			                                                                                       )
			                                                       );
		}
		// Previous page reverses this: set 1 returns to the main x and set 2 moves out to the dwn
		// anchor's x. Repeated taps on one button tween to the same targets, so there are only two
		// page states.
		if (GameObject.Find ("storePREVFbtn").guiTexture.GetScreenRect ().Contains (position)&&(storeactive==true)) {
			iTween.MoveTo(GameObject.Find("storeset1").gameObject,iTween.Hash("x",storesetmainposs.transform.position.x,
			                                                                                       "time",0.8,
			                                                                                       "delay",0.01,                                                                                   
			                                                                                       "easetype","easeOutQuint"                                                                                        
			                                                                                       )
			                                                       );
						iTween.MoveTo(GameObject.Find("storeset2").gameObject,iTween.Hash("x",storesetdwnposs.transform.position.x,
			                                                                                       "time",0.8,
			                                                                                       "delay",0.01,                                                                                   
			                                                                                       "easetype","easeOutQuint"                                                                                        
			                                                                                       )
			                                                       );
		}
		// Returns to whichever screen opened the store, as recorded in fromupg.
		if (GameObject.Find ("storeBACKbtn").guiTexture.GetScreenRect ().Contains (position)&&(storeactive==true)) {

				print (fromupg+"   fromupg");
			if(fromupg==false){
				StoreOut ();
				MenuIn ();
			}else{
				StoreOut ();
				UpgradeIn ();
			}
		}
		#endregion
		}


		/// <summary>
		/// Shows the store: the back button and title move to the header's main y, the background
		/// and paging buttons fade in, and both page sets rise. The 0.6 s delay gives the screen
		/// being left, whose tweens start within 0.1 s, time to clear first.
		/// </summary>
		void StoreIn ()
		{
				// Set immediately, not when the tweens end, so next, previous and back respond
				// during the entry animation.
				storeactive=true;
				iTween.MoveTo (GameObject.Find ("storeBACKbtn").gameObject, iTween.Hash ("y",Menuheadmainposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.6,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("storetitle").gameObject, iTween.Hash ("y",Menuheadmainposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.6,                                                                                   
		                                                                        "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				iTween.FadeTo (GameObject.Find ("storebg").gameObject, iTween.Hash ("alpha",1,
		                                                                     "time", 0.8,
		                                                                     "delay", 0.6,                                                                                   
		                                                                     "easetype", "easeOutQuint"                                                                                        
		                              )
		                 );
		iTween.FadeTo (GameObject.Find ("storeNEXTbtn").gameObject, iTween.Hash ("alpha",1,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.6,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                                                         )
		               );
		iTween.FadeTo (GameObject.Find ("storePREVFbtn").gameObject, iTween.Hash ("alpha",1,
		                                                                          "time", 0.8,
		                                                                          "delay", 0.6,                                                                                   
		                                                                          "easetype", "easeOutQuint"                                                                                        
		                                                                          )
		               );
				// SettingTITLE is faded to half alpha here too, as in SettingsIn, and back to zero
				// in StoreOut.
				iTween.FadeTo (GameObject.Find ("SettingTITLE").gameObject, iTween.Hash ("alpha",0.5f,
		                                                                          "time", 0.5,
		                                                                          "delay", 0.01,                                                                                   
		                                                                          "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
		// Both page sets rise to the same y. Which one is visible depends on their x, which stays
		// wherever the last next or previous tap left it.
		iTween.MoveTo(GameObject.Find("storeset1").gameObject,iTween.Hash("y",storesetmainposs.transform.position.y,
		                                                                        "time",0.8,
		                                                                        "delay",0.6,                                                                                   
		                                                                        "easetype","easeOutQuint"                                                                                        
		                                                                        )
		              );
		iTween.MoveTo(GameObject.Find("storeset2").gameObject,iTween.Hash("y",storesetmainposs.transform.position.y,
		                                                                        "time",0.8,
		                                                                        "delay",0.6,                                                                                   
		                                                                        "easetype","easeOutQuint"                                                                                        
		                                                                        )
		              );
		}

		/// <summary>
		/// Mirror of StoreIn with 0.01 s delays, so the store starts leaving before the next
		/// screen's delayed tweens arrive. Header items go to the up anchor, fades go to zero, and
		/// both page sets sink to the dwn anchor's y.
		/// </summary>
		void StoreOut ()
		{	storeactive=false;
				iTween.MoveTo (GameObject.Find ("storeBACKbtn").gameObject, iTween.Hash ("y",Menuheadupposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.01,                                                                                   
		                                                                        "easetype", "easeInOutQuint"                                                                                         
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("storetitle").gameObject, iTween.Hash ("y",Menuheadupposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.01,                                                                                   
		                                                                        "easetype", "easeInOutQuint"                                                                                        
		                               )
		                  );
				iTween.FadeTo (GameObject.Find ("storebg").gameObject, iTween.Hash ("alpha",0,
		                                                                      "time", 0.8,
		                                                                      "delay", 0.01,                                                                                   
		                                                                      "easetype", "easeOutQuint"                                                                                        
		                             )
		                 );
		iTween.FadeTo (GameObject.Find ("storeNEXTbtn").gameObject, iTween.Hash ("alpha",0,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.01,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                                                         )
		               );
		iTween.FadeTo (GameObject.Find ("storePREVFbtn").gameObject, iTween.Hash ("alpha",0,
		                                                                          "time", 0.8,
		                                                                          "delay", 0.01,                                                                                   
		                                                                          "easetype", "easeOutQuint"                                                                                        
		                                                                          )
		               );
				iTween.FadeTo (GameObject.Find ("SettingTITLE").gameObject, iTween.Hash ("alpha",0.00f,
		                                                                          "time", 0.5,
		                                                                          "delay", 0.01,                                                                                   
		                                                                          "easetype", "easeInOutQuint"                                                                                        
		                               )
		                  );
		iTween.MoveTo(GameObject.Find("storeset1").gameObject,iTween.Hash("y",storesetdwnposs.transform.position.y,
		                                                                        "time",0.8,
		                                                                        "delay",0.01,                                                                                   
		                                                                        "easetype","easeOutQuint"                                                                                        
		                                                                        )
		              );
		iTween.MoveTo(GameObject.Find("storeset2").gameObject,iTween.Hash("y",storesetdwnposs.transform.position.y,
		                                                                        "time",0.8,
		                                                                        "delay",0.01,                                                                                   
		                                                                        "easetype","easeOutQuint"                                                                                        
		                                                                        )
		              );
		}

		/// <summary>
		/// Brings the main menu in: footer buttons rise to the footer's main y and header buttons
		/// move to the header's main y, staggered by delays of 0.5 to 0.7 s. The coin counter comes
		/// first at 0.3 s, and the tap prompt fades in last at 0.8 s.
		/// </summary>
		void MenuIn ()
		{
	
		// menuactive turns true half a second later through menuactivebool, matching the first
		// button delay. The string passed to Invoke must match that method's name exactly.
		Invoke("menuactivebool",0.5f);

				iTween.MoveTo (GameObject.Find ("menuMGbtn").gameObject, iTween.Hash ("y",Menufootermainposs.transform.position.y,
		                                                                      "time", 0.8,
		                                                                      "delay", 0.5,                                                                                   
		                                                                      "easetype", "easeOutQuint"                                                                                        
		                             )
		                 );
				iTween.MoveTo (GameObject.Find ("menuSTOREbtn").gameObject, iTween.Hash ("y",Menufootermainposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.6,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                )
		                  );
				iTween.MoveTo (GameObject.Find ("menuUGbtn").gameObject, iTween.Hash ("y",Menufootermainposs.transform.position.y,
		                                                                      "time", 0.8,
		                                                                      "delay", 0.7,                                                                                   
		                                                                      "easetype", "easeOutQuint"                                                                                        
		                             )
		                 );
				iTween.MoveTo (GameObject.Find ("menuSETINGbtn").gameObject, iTween.Hash ("y",Menuheadmainposs.transform.position.y,
		                                                                          "time", 0.8,
		                                                                          "delay", 0.5,                                                                                   
		                                                                          "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("menuACHIVbtn").gameObject, iTween.Hash ("y",Menuheadmainposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.6,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                )
		                 );
				iTween.MoveTo (GameObject.Find ("menuLBbtn").gameObject, iTween.Hash ("y",Menuheadmainposs.transform.position.y,
		                                                                      "time", 0.8,
		                                                                      "delay", 0.7,                                                                                   
		                                                                      "easetype", "easeOutQuint"                                                                                        
		                             )
		                 );
				iTween.MoveTo (GameObject.Find ("menuCOIN").gameObject, iTween.Hash ("y",Menuheadmainposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.3,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                )
		              );
				// The title sits 0.15 viewport units below the header line; MenuOut parks it 0.15
				// above the off-screen header anchor.
				iTween.MoveTo (GameObject.Find ("menuTitle").gameObject, iTween.Hash ("y",Menuheadmainposs.transform.position.y - 0.15f,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.7,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                )
		              );
				// The tap prompt is accepted once menuactive is true at 0.5 s, before this 0.8 s
				// delayed fade has made it visible.
				iTween.FadeTo (GameObject.Find ("menuTAP").gameObject, iTween.Hash ("alpha",1,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.8,                                                                                   
		                                                                        "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
		}
	/// <summary>
	/// Reached only through the delayed Invoke in MenuIn.
	/// </summary>
	void menuactivebool(){
		menuactive=true;
	}
		/// <summary>
		/// Sends the main menu off: footer buttons go to the footer's dwn y and header buttons to
		/// the header's up y. Delays are under 0.1 s and tweens last 0.7 s, so the menu leaves
		/// before an incoming screen's delayed tweens start.
		/// </summary>
		void MenuOut ()
		{
		// Cleared immediately, so menuTAP and menuSTOREbtn stop responding as soon as the menu
		// starts to leave.
		menuactive=false;

				iTween.MoveTo (GameObject.Find ("menuMGbtn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                      "time", 0.7,
		                                                                      "delay", 0.01,                                                                                   
		                                                                      "easetype", "easeInOutQuint"                                                                                         
		                             )
		                 );
				iTween.MoveTo (GameObject.Find ("menuSTOREbtn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                         "time", 0.7,
		                                                                         "delay", 0.08,                                                                                   
		                                                                         "easetype", "easeInOutQuint"                                                 
		                                )
		                  );
				iTween.MoveTo (GameObject.Find ("menuUGbtn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                      "time", 0.7,
		                                                                      "delay", 0.1,                                                                                   
		                                                                      "easetype", "easeInOutQuint"                                                                                         
		                             )
		                 );
				iTween.MoveTo (GameObject.Find ("menuSETINGbtn").gameObject, iTween.Hash ("y",Menuheadupposs.transform.position.y,
		                                                                          "time", 0.7,
		                                                                          "delay", 0.01,                                                                                   
		                                                                          "easetype", "easeInOutQuint"                                                                                        
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("menuACHIVbtn").gameObject, iTween.Hash ("y",Menuheadupposs.transform.position.y,
		                                                                         "time", 0.7,
		                                                                         "delay", 0.08,                                                                                   
		                                                                         "easetype", "easeInOutQuint"                                                                                        
		                                )
		                 );
				iTween.MoveTo (GameObject.Find ("menuLBbtn").gameObject, iTween.Hash ("y",Menuheadupposs.transform.position.y,
		                                                                      "time", 0.7,
		                                                                      "delay", 0.1,                                                                                   
		                                                                      "easetype", "easeInOutQuint"                                                                                         
		                             )
		                 );
				iTween.FadeTo (GameObject.Find ("menuTAP").gameObject, iTween.Hash ("alpha",0,
		                                                                        "time", 0.5,
		                                                                        "delay", 0.01,                                                                                   
		                                                                        "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("menuTitle").gameObject, iTween.Hash ("y",Menuheadupposs.transform.position.y + 0.15f,
		                                                                         "time", 0.7,
		                                                                         "delay", 0.01,                                                                                   
		                                                                         "easetype", "easeInOutQuint"                                                                                   
		                                )
		              );
				// The coin counter stays when the next screen is upgrade or store. This depends on
				// callers raising upgactive or storeactive before they call MenuOut.
				if((upgactive==false)&&(storeactive==false)){
						iTween.MoveTo (GameObject.Find ("menuCOIN").gameObject, iTween.Hash ("y",Menuheadupposs.transform.position.y,
		                                                                        "time", 0.7,
		                                                                        "delay", 0.15,                                                                                   
		                                                                        "easetype", "easeInOutQuint"                                                                                         
		                                )
		              );
				}
		}

		/// <summary>
		/// Shows the settings panel. The background, close button and Facebook button move to their
		/// main y, the sound control slides in along x, and the title fades to half alpha. Delays
		/// of 0.5 to 0.9 s let MenuOut, called just before, clear the screen first.
		/// </summary>
		void SettingsIn ()
		{
				// Read by Update to slide the key and coin texts off the top while the panel is
				// open.
				setingsactive = true;
				iTween.MoveTo (GameObject.Find ("SettingBG").gameObject, iTween.Hash ("y",Setngbgmainposs.transform.position.y,
		                                                                      "time", 0.8,
		                                                                      "delay", 0.5,                                                                                   
		                                                                      "easetype", "easeOutQuint"                                                                                        
		                             )
		                 );
				iTween.MoveTo (GameObject.Find ("SettingCLOSE").gameObject, iTween.Hash ("y",Setngtitlemainposs.transform.position.y,
		                                                                          "time", 0.8,
		                                                                          "delay", 0.7,                                                                                   
		                                                                          "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				// Half alpha is the shown value here; SettingsOut and StoreOut fade it back to
				// zero.
				iTween.FadeTo (GameObject.Find ("SettingTITLE").gameObject, iTween.Hash ("alpha",0.5f,
		                                                                          "time", 0.5,
		                                                                          "delay", 0.01,                                                                                   
		                                                                          "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				// The sound control enters along x rather than y, and arrives last at 0.9 s.
				iTween.MoveTo (GameObject.Find ("SettingSOUND").gameObject, iTween.Hash ("x",Setngsoundmainposs.transform.position.x,
		                                                                          "time", 0.8,
		                                                                          "delay", 0.9,                                                                                   
		                                                                          "easetype", "easeOutQuint"                                                                                        
		                               )
		                 );
				iTween.MoveTo (GameObject.Find ("SettingFB").gameObject, iTween.Hash ("y",setingsfbmain.transform.position.y,
		                                                                          "time", 0.8,
		                                                                          "delay", 0.6,                                                                                   
		                                                                          "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
		}

		/// <summary>
		/// Reverses SettingsIn with short delays, so the panel leaves while MenuIn's delayed
		/// buttons are still waiting.
		/// </summary>
		void SettingsOut ()
		{
				setingsactive = false;
				iTween.MoveTo (GameObject.Find ("SettingBG").gameObject, iTween.Hash ("y",Setngbgdwnposs.transform.position.y,
		                                                                      "time", 0.8,
		                                                                      "delay", 0.01,                                                                                   
		                                                                      "easetype", "easeInOutQuint"                                                                                         
		                             )
		                 );
				iTween.MoveTo (GameObject.Find ("SettingCLOSE").gameObject, iTween.Hash ("y",Setngtitleupposs.transform.position.y,
		                                                                          "time", 0.8,
		                                                                          "delay", 0.08,                                                                                   
		                                                                          "easetype", "easeInOutQuint"                                                                                         
		                               )
		                  );
				iTween.FadeTo (GameObject.Find ("SettingTITLE").gameObject, iTween.Hash ("alpha",0,
		                                                                          "time", 0.5,
		                                                                          "delay", 0.01,                                                                                   
		                                                                          "easetype", "easeInOutQuint"                                                                                        
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("SettingSOUND").gameObject, iTween.Hash ("x",Setngsounddwnposs.transform.position.x,
		                                                                          "time", 0.6,
		                                                                          "delay", 0.01,                                                                                   
		                                                                          "easetype", "easeInOutQuint"                                                                                         
		                               )
		                 );
				iTween.MoveTo (GameObject.Find ("SettingFB").gameObject, iTween.Hash ("y",setingsfbdwn.transform.position.y,
		                                                                          "time", 0.6,
		                                                                          "delay", 0.01,                                                                                   
		                                                                          "easetype", "easeInOutQuint"                                                                                         
		                               )
		                  );
		}

		/// <summary>
		/// Shows the upgrade screen. The store, buy and play buttons and the icon backing move to
		/// the footer's main y, the back button and title to the header's main y, and the five
		/// character buttons to their anchor y, with delays alternating 0.7 and 0.9 s. It does not
		/// move the coin counter: callers either keep it up (MenuOut sees upgactive) or tween it in
		/// themselves, as Start does.
		/// </summary>
		void UpgradeIn ()
		{
			// Marks the upgrade screen as the store's return target; the print only logs the
			// value.
			fromupg=true;
			print (fromupg+"   fromupg");
				upgactive = true;
				iTween.MoveTo (GameObject.Find ("upgSTOREbtn").gameObject, iTween.Hash ("y",Menufootermainposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.5,                                                                                   
		                                                                        "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("upgBUYbtn").gameObject, iTween.Hash ("y",Menufootermainposs.transform.position.y,
		                                                                       "time", 0.8,
		                                                                       "delay", 0.7,                                                                                   
		                                                                       "easetype", "easeOutQuint"                                                                                        
		                              )
		                 );	
				// The icon backing sits 0.14 above the footer line; UpgradeOut parks it 0.14 below
				// the footer's dwn anchor.
				iTween.MoveTo (GameObject.Find ("upgiconbkbtn").gameObject, iTween.Hash ("y",Menufootermainposs.transform.position.y+0.14f,
		                                                                          "time", 0.8,
		                                                                          "delay", 0.7,                                                                                   
		                                                                          "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("upgPLAYbtn").gameObject, iTween.Hash ("y",Menufootermainposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.5,                                                                                   
		                                                                        "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("upgBACKbtn").gameObject, iTween.Hash ("y",Menuheadmainposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.6,                                                                                   
		                                                                        "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("upgupgtitlebtn").gameObject, iTween.Hash ("y",Menuheadmainposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.6,                                                                                   
		                                                                        "easetype", "easeOutQuint"                                                                                        
		                               )
		                  );
				// All five character buttons go to the same y; their x positions are not tweened
				// and come from the scene.
				iTween.MoveTo (GameObject.Find ("upgCHER1btn").gameObject, iTween.Hash ("y",Upgchericonmainposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.7,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                )
		                 );
				iTween.MoveTo (GameObject.Find ("upgCHER2btn").gameObject, iTween.Hash ("y",Upgchericonmainposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.9,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                )
		                 );
				iTween.MoveTo (GameObject.Find ("upgCHER3btn").gameObject, iTween.Hash ("y",Upgchericonmainposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.7,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                )
		                 );
				iTween.MoveTo (GameObject.Find ("upgCHER4btn").gameObject, iTween.Hash ("y",Upgchericonmainposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.9,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                )
		                 );
				iTween.MoveTo (GameObject.Find ("upgCHER5btn").gameObject, iTween.Hash ("y",Upgchericonmainposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.7,                                                                                   
		                                                                         "easetype", "easeOutQuint"                                                                                        
		                                )
		                 );

		}

		/// <summary>
		/// Hides the upgrade screen by sending every element to the footer's dwn anchor or the
		/// header's up anchor within about 0.06 s of delay. This includes the character buttons,
		/// which have no hidden anchor of their own.
		/// </summary>
		void UpgradeOut ()
		{
				// Cleared immediately, so upgSTOREbtn stops responding.
				upgactive = false;
				iTween.MoveTo (GameObject.Find ("upgSTOREbtn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.01,                                                                                   
		                                                                        "easetype", "easeInOutQuint"                                                                                      
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("upgBUYbtn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                       "time", 0.8,
		                                                                       "delay", 0.05,                                                                                   
		                                                                       "easetype", "easeInOutQuint"                                                                                      
		                              )
		                 );	
				iTween.MoveTo (GameObject.Find ("upgiconbkbtn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y-0.14f,
		                                                                          "time", 0.8,
		                                                                          "delay", 0.01,                                                                                   
		                                                                          "easetype", "easeInOutQuint"                                                                                      
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("upgPLAYbtn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.01,                                                                                   
		                                                                        "easetype", "easeInOutQuint"                                                                                     
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("upgupgtitlebtn").gameObject, iTween.Hash ("y",Menuheadupposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.01,                                                                                   
		                                                                        "easetype", "easeInOutQuint"                                                                                      
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("upgBACKbtn").gameObject, iTween.Hash ("y",Menuheadupposs.transform.position.y,
		                                                                        "time", 0.8,
		                                                                        "delay", 0.01,                                                                                   
		                                                                        "easetype", "easeInOutQuint"                                                                                      
		                               )
		                  );
				iTween.MoveTo (GameObject.Find ("upgCHER1btn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.04,                                                                                   
		                                                                         "easetype", "easeInOutQuint"                                                                                      
		                                )
		                 );
				iTween.MoveTo (GameObject.Find ("upgCHER2btn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.05,                                                                                   
		                                                                         "easetype", "easeInOutQuint"                                                                                      
		                                )
		                 );
				iTween.MoveTo (GameObject.Find ("upgCHER3btn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.06,                                                                                   
		                                                                         "easetype", "easeInOutQuint"                                                                                      
		                                )
		                 );
				iTween.MoveTo (GameObject.Find ("upgCHER4btn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.05,                                                                                   
		                                                                         "easetype", "easeInOutQuint"                                                                                      
		                                )
		                 );
				iTween.MoveTo (GameObject.Find ("upgCHER5btn").gameObject, iTween.Hash ("y",Menufooterdwnposs.transform.position.y,
		                                                                         "time", 0.8,
		                                                                         "delay", 0.06,                                                                                   
		                                                                         "easetype", "easeInOutQuint"                                                                                      
		                                )
		                 );
		print("ff");
		// The coin counter leaves only when gamestrat is true, which Play sets before calling this
		// method. Going to the menu or the store keeps it on screen.
		if (SmoothFollowCs.gamestrat == true) {
			iTween.MoveTo (GameObject.Find ("menuCOIN").gameObject, iTween.Hash ("y",Menuheadupposs.transform.position.y,
		                                                                        "time", 0.7,
		                                                                        "delay", 0.01,                                                                                   
		                                                                        "easetype", "easeInOutQuint"                                                                                         
		                                )
		              );
				}
		}

		/// <summary>
		/// Resizes every collected texture for the current screen. Textures tagged "bg" fill the
		/// whole screen. All others keep their inset's aspect ratio and take the same share of the
		/// screen width that their inset width has of an 800-unit reference. Each inset is centred
		/// on its transform by negative half-size offsets.
		/// </summary>
		private void resolutionIndependent ()
		{
				foreach (GUITexture mg in allscreens) {
						if (  mg.gameObject.tag != "bg") {
								// 800 is the reference width, and 1280 cancels out: widthDivisor =
								// 1280 / (w × 1280 / 800) = 800 / w, and heightDivisor = (w / h) ×
								// (800 / w) = 800 / h. Example: a 200 × 100 inset on a 1600-wide
								// screen gives divisors 4 and 8, so it becomes 400 × 200.
								buttoncalculations (mg.pixelInset.width, mg.pixelInset.height, 800f, 1280f);
								// Height is also derived from Screen.width rather than
								// Screen.height, which keeps the aspect ratio. The inset is read
								// from and written back to the same texture, so this calculation
								// assumes each inset still holds its reference size when it runs.
								mg.pixelInset = new Rect (-(Screen.width / widthDivisor) / 2, -(Screen.width / heightDivisor) / 2, (Screen.width / widthDivisor), (Screen.width / heightDivisor));
						} else {
								// Background: a full-screen inset centred on the transform,
								// stretched to the screen's own aspect ratio.
								mg.pixelInset = new Rect (-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
						}
				} 
		}

		/// <summary>
		/// Width over height of the inset. A zero height gives infinity or NaN under float
		/// division, and that carries into heightDivisor.
		/// </summary>
		private void aspectRatioFun (float buttonwidth, float buttonheight)
		{
				aspectRatio = buttonwidth / buttonheight;
		}

		/// <summary>
		/// Rescales the width from the pageres reference to minscreen: with 800 and 1280, a
		/// 200-wide inset gives 320.
		/// </summary>
		private void scaledWidthFun (float buttonwidth, float pageres, float minscreen)
		{
				scaledWidth = buttonwidth * minscreen / pageres;
		}

		/// <summary>
		/// With the same minscreen as above this reduces to pageres / buttonwidth. A zero width
		/// makes scaledWidth 0 and the divisor infinite, which collapses the inset to zero width.
		/// </summary>
		private void widthDivisorFun (float minscreen, float scaledWidth)
		{
				widthDivisor = minscreen / scaledWidth;
		}

		/// <summary>
		/// Must run after aspectRatioFun and widthDivisorFun, since it reads the fields both of
		/// them write.
		/// </summary>
		private void heightDivisorFun ()
		{
				heightDivisor = aspectRatio * widthDivisor;
		}

		/// <summary>
		/// Runs the four steps in the order their field dependencies require and leaves the results
		/// in aspectRatio, scaledWidth, widthDivisor and heightDivisor for the caller.
		/// </summary>
		private void buttoncalculations (float buttonwidth, float buttonheight, float pageres, float minscreen)
		{
				aspectRatioFun (buttonwidth, buttonheight);
				scaledWidthFun (buttonwidth, pageres, minscreen);
				widthDivisorFun (minscreen, scaledWidth);
				heightDivisorFun ();
		}
}
