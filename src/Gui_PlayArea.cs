/*
 * The in-game HUD: the coins of this run, the saved keys read at Start, the distance backing found
 * by name, and the pause button, which stops time and shows the pause panel.
 */
using UnityEngine;

public class Gui_PlayArea : MonoBehaviour {

	public static Gui_PlayArea gui;
	public int Coins;
	public static int totalLifes;
	public static bool gamePause;
	public static float pausyposs;
	public static GUITexture distance_Patch;
	public GUITexture pause;
	public GameObject pausePanel;

	void Awake () {
		gui = this;
	}

	void Start () {
		totalLifes = PlayerPrefs.GetInt(GameEnums.Keys);
		distance_Patch = GameObject.Find("distance_Patch").guiTexture;
	}

	void Update () {
		if(Input.GetMouseButtonDown(0) && pause.GetScreenRect().Contains(Input.mousePosition))
		{
			gamePause = true;
			Time.timeScale = 0;
			pausePanel.SetActive(true);
		}
	}
}
