/*
 * Shows the end-of-run results. The first time OnGUI sees that the run has stopped, it adds the
 * run's coins to the saved coin total. It then picks the larger of this run's distance and the
 * saved distance, sends that to the leaderboard and unlocks achievements by distance. Update
 * copies these fields into on-screen texts every frame, sized from the screen width. Start must
 * look up the text objects by name before Update can use them.
 */
using UnityEngine;

public class levelFail : MonoBehaviour {

	
	GUITexture menuBg;
	GUITexture audioBtn;
	GUITexture resetBtn;
	GUITexture homeBtn;
	GUITexture mGamesBtn;
	GUITexture achivements;
	GUITexture google;
	GUITexture noAds;
	
	
	GUIText highTxt;
	GUIText totalKeys;
	GUIText availableCoinsText;
	GUIText currentCoins;
	
	GUIText Distance;
	
	public string levelName;
	
	int TotalCoins;
	GUIText Coins;
	int TotalDistancePrev;
	int TotalDistance;
	int BestDistance;
	private bool resultsSaved;
	
	
	
	public GUIStyle replayStyle ;
	public GUIStyle menuStyle ;
	public GUIStyle MgamesStyle;
	public GUIStyle LBoardsStyle;
	public GUIStyle AchivementsStyle;
	public GUIStyle patch ;
	public GUIStyle TryAgainStyle ;
	
	public Font _font;
	GUIStyle textStyle = new GUIStyle();
	public GUIStyle textStyle2 = new GUIStyle();
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	
	
	
	
	void Start () {
		PlyerMStright.gototry =false;
		highTxt = GameObject.Find("bestTxt").guiText;
		totalKeys = GameObject.Find ("totalkeystext").guiText;
		Coins = GameObject.Find ("Coins").guiText;
		Distance = GameObject.Find ("distanceTxt").guiText;
		availableCoinsText = GameObject.Find("availableCoinsText").guiText;
		
		PlayGameServices.submitScore(GSConfig.LB_1,TotalDistance);
		GSConfig.checkAchievments();
	
	}
	
	void OnGUI(){
		
		textStyle.normal.textColor = Color.white;
		textStyle.fontStyle = FontStyle.Normal;
		textStyle2.fontStyle = FontStyle.Bold;
		textStyle.font = _font ;
		textStyle.fontSize= Screen.width /18 ;
		textStyle2.fontSize= Screen.width /20 ;
		// resultsSaved latches after the first pass, so the save and the submission happen once per
		// screen even though OnGUI runs several times a frame; without it the coins would be added
		// again on every call.
		if(PlyerMStright.playerStraight.StopRun &&  resultsSaved==false){
			// Example: a saved total of 120 plus 30 coins from this run writes back 150.
			TotalCoins = PlayerPrefs.GetInt(GameEnums.Coins) + Gui_PlayArea.gui.Coins;
			PlayerPrefs.SetInt(GameEnums.Coins, TotalCoins);
			
			
			TotalDistancePrev=PlayerPrefs.GetInt(GameEnums.Distance);
			TotalDistance = SmoothFollowCs.mee.distanceTraveled;
			
			// Example: a saved distance of 2500 and a run of 3100 give a best of 3100, which
			// unlocks ACH_2 and ACH_3 below.
			if(TotalDistance > TotalDistancePrev){
				BestDistance = TotalDistance;
			}
			else{
				BestDistance = TotalDistancePrev;
			}
			PlayGameServices.submitScore(GSConfig.LB_1,BestDistance);
			PlayGameServices.unlockAchievement(GSConfig.ACH_1,true);
			// The thresholds are strict, so a best of exactly 2000 does not unlock ACH_2, while
			// ACH_1 unlocks at the end of every run.
			if(BestDistance >2000) PlayGameServices.unlockAchievement(GSConfig.ACH_2,true);
			if(BestDistance >3000) PlayGameServices.unlockAchievement(GSConfig.ACH_3,true);
			if(BestDistance >4000) PlayGameServices.unlockAchievement(GSConfig.ACH_4,true);
			if(BestDistance >5000) PlayGameServices.unlockAchievement(GSConfig.ACH_5,true);
		
			resultsSaved = true;
		}
		
		
		
	}
	
	
	void Update () {
		// On a screen 720 pixels wide this gives 40 for the best text and 48 for the other texts.
		highTxt.fontSize = Screen.width /18;
		Coins.fontSize = Screen.width /15;
		Distance.fontSize = Screen.width /15;
		
		// Until the stopped-run block has run, these fields keep their default 0, so zeros are
		// shown.
		highTxt.text = ""+BestDistance;
		Coins.text = ""+TotalCoins;
		Distance.text = ""+TotalDistance;
		totalKeys.fontSize = Screen.width /15;
		availableCoinsText.fontSize = Screen.width /15;
		totalKeys.text = ""+Gui_PlayArea.totalLifes;
		availableCoinsText.text = ""+Gui_PlayArea.gui.Coins;
		
		
		
	}
	
}
