/*
 * Runs the purchase screen. Start hides the banner ad, initialises Google IAB, subscribes to
 * purchase and inventory events, and hides unlock buttons already owned. Each tap is raycast from
 * the main camera, and the name of the hit object picks the product to buy. Every tap also checks
 * the home button and refreshes the lock buttons. OnGUI draws next and previous arrows that slide
 * itemsGroup vertically with iTween.
 */
using UnityEngine;
using System.Collections.Generic;


public class Store : MonoBehaviour {


	private GameObject unlockAdsBtn;
	private GameObject unlockCharBtn;
	private int CoinstoBuy;

	public GUITexture homeBtn;


	public GameObject itemsGroup;
	private int clickCount = 0;

	public GUIStyle nextStyle;
	public GUIStyle prevStyle;

	private float increase = 1.15f;
	private int totallevels = 7;

	/// <summary>
	/// Reused for every tap instead of being allocated per click.
	/// </summary>
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();

	/// <summary>
	/// Only these two products are queried again when a purchase fails.
	/// </summary>
	private string [] skus = new string[]{

		"com.timuzsolutions.runrun3d.noads",
		"com.timuzsolutions.runrun3d.propack"
	};

	void Start () {

		AdMobAndroid.hideBanner(true);

		string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		GoogleIAB.init( key );

		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;

		// Found by name once, so checkLocks can hide them later. GameObject.Find returns only
		// active objects.
		unlockAdsBtn = GameObject.Find ("UnlockAdsBtn");
		unlockCharBtn = GameObject.Find ("UnlockCharBtn");

		checkLocks();

		homeBtn.pixelInset = new Rect(0,0, Screen.width/8, Screen.width/8);
	}


	void Update () {

		if(Input.GetMouseButtonDown(0))
		{

			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only objects with colliders can be hit. The product is chosen by exact,
			// case-sensitive name match.
			if (Physics.Raycast(ray, out hit ))
			{

				if(hit.transform.name == "Home")
				{

				}
				if(hit.transform.name == "UnlockAdsBtn")
				{
					GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.noads", "payload that gets stored and returned");
								
				}




				if(hit.transform.name == "UnlockCharBtn")
				{
					GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.propack", "payload that gets stored and returned");
					

				}
				if(hit.transform.name == "Recommend on Google +")
				{

				}
				if(hit.transform.name == "Share on FB")
				{

				}
				if(hit.transform.name == "Invite 5 friends")
				{

				}



				if(hit.transform.name == "Booster pack")
				{
					
					GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.boasterpack", "payload that gets stored and returned");
					
					
				}


				if(hit.transform.name == "PRO pack")
				{
					GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.propack", "payload that gets stored and returned");
					

				}
				
				
				
				if(hit.transform.name == "Super pack")
				{
					GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.superpack", "payload that gets stored and returned");
					
				}
				
				if(hit.transform.name == "Mini Keys Pack")
				{	GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.minikeyspack", "payload that gets stored and returned");
					
				}
				
				
				
				if(hit.transform.name == "Mega pack")
				{	GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.megapack", "payload that gets stored and returned");
					
				}
				
				if(hit.transform.name == "Ultra pack")
				{
					GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.ultrapack", "payload that gets stored and returned");
					
				}
				
				if(hit.transform.name == "Mega Keys Pack")
				{	GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.megakeyspack", "payload that gets stored and returned");
					
				}
				
				if(hit.transform.name == "Super SurPlus Pack")
				{	GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.supersurpluspack", "payload that gets stored and returned");
					
				}
				if(hit.transform.name == "Super Smash Pack")
				{
					GoogleIAB.purchaseProduct("com.timuzsolutions.runrun3d.supersmashpack", "payload that gets stored and returned");
					
				}


				print (hit.transform.name+"hit name");
			}


			// Runs on every click, whether or not the raycast hit anything.
			MovementControl(Input.mousePosition);
			checkLocks();
			}
		}




	void dialogCompletedWithUrlEvent( string url )
	{
		string [] dat = url.Split('&');

		print("unityy friends="+dat.Length);

	}

	void MovementControl(Vector2 position)
	{

		// Both values are screen pixels with the origin at bottom-left, so no conversion is
		// needed.
		if(homeBtn.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Menu");
		}

	}

	void checkLocks ()
	{

		// Any stored value other than the exact string "true" leaves the button visible.
		if (PlayerPrefs.GetString (GameEnums.NoAds) == "true") {


			unlockAdsBtn.gameObject.SetActive(false);
				}

		if (PlayerPrefs.GetString (GameEnums.TotalUnlockedChars) == "true") {


			unlockCharBtn.gameObject.SetActive(false);
		}
	

	}

	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		checkWithProductId (purchase.productId);
				checkLocks();
	}

	void checkWithProductId (string _productId)
	{
			
	}

	void purchaseFailedEvent( string error )
	{
		// Re-queries ownership, so items already bought get hidden through
		// queryInventorySucceededEvent.
		GoogleIAB.queryInventory( skus );
	}
	
	void queryInventoryFailedEvent( string error )
	{
	}
	
	/// <summary>
	/// The skus parameter hides the field of the same name inside this method.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		

		foreach (GooglePurchase purchase in purchases) {
			
			checkWithProductId(purchase.productId);
			
		}

		checkLocks();
	}

	void OnGUI()
	{
		// The && short-circuit hides the button once clickCount reaches 6. Example: clickCount 2
		// becomes 3, and the group moves to y = 3 * 1.15 = 3.45. If the group sits at exactly 0,
		// the count restarts at 1 and the target is 1.15.
		if ( clickCount < totallevels-1 && GUI.Button(new Rect(Screen.width/1.15f, Screen.height / 1.25f, Screen.width/15, Screen.width/15), "", nextStyle) )
		{
			clickCount ++;

			if (itemsGroup.transform.position.y == 0) {

				clickCount = 1;
			}
			
			if (itemsGroup.transform.position.y != 300f) {
				
				iTween.MoveTo (itemsGroup, iTween.Hash ("y", clickCount*increase, "time", 0.1));
				
				print ("Up It");
				
			} else {
				
				
			}
			
		}
		// Does nothing while the group is at y 0. Example: at clickCount 3 and y 3.45, clickCount
		// becomes 2 and the group moves to 2.3. When clickCount drops to 0, the group returns to
		// 0.
		if ( clickCount > 0 && GUI.Button(new Rect(Screen.width/1.15f, Screen.height / 4, Screen.width/15, Screen.width/15), "", prevStyle) )
		{

			if (itemsGroup.transform.position.y != 0) {
				
				clickCount --;
				
				if (clickCount < 1) {

					iTween.MoveTo (itemsGroup, iTween.Hash ("y", clickCount*increase, "time", 0.1));
					print ("Down It");
				}
				else{
					iTween.MoveTo (itemsGroup, iTween.Hash ("y",itemsGroup.transform.position.y-increase, "time", 0.1));
				}
			}
			else {
				
				
			}


		}

	}




}
