/*
 * Sizes a promo banner and its close button from screen width. The close button appears once
 * LoadXML.promoImage is set. Where a press starts, touching the close button hides both, and
 * touching the banner calls gameConfigs.promoUs.
 */
using UnityEngine;

public class promoFun : MonoBehaviour {

private GUITexture promoAd;
private GUITexture promoClose;
private bool promoClosed;

	// Use this for initialization
	void Start () {
		promoAd = GameObject.Find("promo").guiTexture;
		promoAd.pixelInset = new Rect (0,0,Screen.width/1.5f,Screen.width/3);
		
		promoClose = GameObject.Find("promoClose").guiTexture;
		promoClose.pixelInset = new Rect (0,0,Screen.width/20,Screen.width/20);
		
		promoClose.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
		// promoClosed stops the close button from coming back after it has been used.
		if(LoadXML.promoImage&&!promoClosed)
			{promoClose.gameObject.SetActive(true);}
		// Fills the banner only while it has no texture, so the image is assigned once.
		if(LoadXML.promoImage&&promoAd.guiTexture.texture==null)
			promoAd.guiTexture.texture=LoadXML.promoImage;
	}
	
	void MovementControl(Vector2 position)
	{
		// The close check runs first, so the banner is already inactive and the same press does
		// not also call promoUs.
		if(promoClose.GetScreenRect().Contains(position)&&LoadXML.promoImage)
		{
			promoAd.gameObject.SetActive(false);
			promoClose.gameObject.SetActive(false);
			promoClosed = true;
		}
		if(promoAd.GetScreenRect().Contains(position)&&promoAd.gameObject.activeInHierarchy&&LoadXML.promoImage)
		{
		gameConfigs.promoUs();
		}
	}
}
