/*
 * Sizes the mute button and raycasts each new press from the main camera, loading Menu or calling
 * gameConfigs.moreGames by the name of the object hit.
 */
using UnityEngine;

public class settings : MonoBehaviour {

private GUITexture audioBtn;
private RaycastHit hit = new RaycastHit();
private Ray ray = new Ray();

	void Start () {
		audioBtn = GameObject.Find("mute").guiTexture;
		audioBtn.pixelInset = new Rect (0,0,Screen.width/6f,Screen.width/6f);
	}
	
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast(ray, out hit))
		{
			// Names must match exactly; any other hit does nothing.
			if(hit.transform.name =="Home")
			{
			Application.LoadLevel("Menu");
			}
			if(hit.transform.name =="Mg")
			{
			gameConfigs.moreGames();
			}
		}
		}
	}
}
