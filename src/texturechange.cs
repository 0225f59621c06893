/*
 * Each frame, reads a shared upgrade number from Menu_Vallavex. Values 1 to 5 load the matching
 * Body texture onto this object's material and reset the number to zero, so each request loads
 * once.
 */
using UnityEngine;
using System.Xml.Serialization;

public class texturechange: MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The value is copied first, so resetting the field inside one branch cannot trigger a
		// later branch this frame.
		int a=Menu_Vallavex.upgradecharector;
		if (a==1)
		{
			transform.renderer.material.mainTexture=Resources.Load ("textures/Body1")as Texture2D;
			Menu_Vallavex.upgradecharector=0;
		}
		if (a==2)
		{
			transform.renderer.material.mainTexture=Resources.Load ("textures/Body2")as Texture2D;
			Menu_Vallavex.upgradecharector=0;
		}
		if (a==3)
		{
			transform.renderer.material.mainTexture=Resources.Load ("textures/Body3")as Texture2D;
			Menu_Vallavex.upgradecharector=0;
		}
		if (a==4)
		{
			transform.renderer.material.mainTexture=Resources.Load ("textures/Body4")as Texture2D;
			Menu_Vallavex.upgradecharector=0;
		}
		if (a==5)
		{
			transform.renderer.material.mainTexture=Resources.Load ("textures/Body5")as Texture2D;
			Menu_Vallavex.upgradecharector=0;
		}
	}
}
