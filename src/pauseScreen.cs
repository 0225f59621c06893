/*
 * Lays out the pause buttons in proportion to the screen size once at Start. On each left-button
 * press, unless the more-games view is showing, it tests the press position against each button's
 * screen rectangle. Restart and home set the time scale back to 1 before loading a scene, because
 * that setting carries over across scene loads.
 */
using UnityEngine;

public class pauseScreen : MonoBehaviour {
	
	
	GUITexture menuBg;
	GUITexture audioBtn;
	GUITexture resetBtn;
	GUITexture homeBtn;
	GUITexture mGamesBtn;
	GUITexture closeBtn;
	GUITexture title;
	
	public string levelName;
	public Color selectedOverColor;
	
	
	void Start () {
		
		levelName = Application.loadedLevelName;
		
		resetBtn = GameObject.Find("reset").guiTexture;
		// Width and height both come from Screen.width, so the button stays square. Example: on a
		// 1080×1920 screen this gives x≈348, y=96 and a size of 216.
		resetBtn.pixelInset = new Rect(Screen.width/3.1f,Screen.height/20,Screen.width/5,Screen.width/5);
		audioBtn = GameObject.Find("mute").guiTexture;
		audioBtn.pixelInset = new Rect(Screen.width/1.6f,Screen.height/6,Screen.width/8,Screen.width/8);
		homeBtn = GameObject.Find("home").guiTexture;
		homeBtn.pixelInset =new Rect(Screen.width/11,Screen.height/6,Screen.width/8,Screen.width/8);
		mGamesBtn = GameObject.Find("Tgame").guiTexture;
		mGamesBtn.pixelInset = new Rect(Screen.width/2.8f,Screen.height/6,Screen.width/8,Screen.width/8);
		closeBtn =GameObject.Find("closebutton").guiTexture;
		closeBtn.pixelInset = new Rect(Screen.width/1.3f,Screen.height/2.8f,Screen.width/12,Screen.width/12);
		
			}
	
	
	void Update () {
			if(Input.GetMouseButtonDown(0)){
				if(!WebViewTest.ismoreGamesShowing){
					MovementControl(Input.mousePosition);
				}
			}		
	}
	
	/// <summary>
	/// The checks are separate ifs, not else-ifs, so a press inside overlapping rectangles triggers
	/// every matching branch.
	/// </summary>
	void MovementControl(Vector2 position){
		
	
		if (resetBtn.GetScreenRect().Contains(position)){
		
				
			Time.timeScale = 1;
			Application.LoadLevel("characterSelection");
		}
		
		if (closeBtn.GetScreenRect().Contains(position)){
		
			// Close hides this pause object itself, resumes time, clears the play area's pause
			// flag and sets mute.mute1 back to false.
			gameObject.SetActive(false);
			Time.timeScale = 1;
			Gui_PlayArea.gamePause=false;
			if(mute.mute1){
				mute.mute1 = false;
			}
		}
		
		if (mGamesBtn.GetScreenRect().Contains(position)){
		
		}
		
		if (homeBtn.GetScreenRect().Contains(position)){
		
				
			Time.timeScale = 1;
			Gui_PlayArea.gamePause=false;
			Application.LoadLevel("Game");
			if(mute.mute1){
				mute.mute1 = false;
			}
		}
			
		if(audioBtn.GetScreenRect().Contains(position)){
		
			
			
			
			
		}
		
		
	}
	
	
}
