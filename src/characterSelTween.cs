/*
 * Runs a character selection screen: each mouse press raycasts into the scene, and the name of the
 * object hit picks a character, scrolls the character strip, opens the store or plays or buys the
 * selected character. The static index drives everything else. Update eases this object toward
 * place[index], Swipe changes index on horizontal drags, and checkCharacterLocks shows the play or
 * buy texture for it every frame. Coins and the unlock count live in PlayerPrefs. A purchase
 * deducts the price and raises the unlock count before setting charSelected and loading the
 * loading scene.
 */
using UnityEngine;

public class characterSelTween : MonoBehaviour 
{
	#region variables
	/// <summary>
	/// Selected character slot, shared statically with other scripts. It is 0 for the first
	/// character, and Start resets it to 0.
	/// </summary>
	public static int index;
	public float FadeTime = 0.5f;
	/// <summary>
	/// One target transform per character slot, indexed by index. It must hold at least as many
	/// entries as index can reach.
	/// </summary>
	public Transform[] place;																	//to walk through characters in game
	public Material[] levels;
	public float speed;
	
	Vector2 firstPressPos;
	Vector2 secondPressPos;
	Vector2 currentSwipe;
	

	GUITexture[] allChildren; 
	float screenWidth, screenHight;

	public GUITexture home;
	public GUITexture bggg;
	public GameObject playOrBuy;
	Texture2D playTexture;
	Texture2D buyTexture;
	
	
	private GUIText TotalCoins;
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	/// <summary>
	/// Static handle to the active instance, assigned in Start.
	/// </summary>
	public static characterSelTween mee;
	float scalingObj = 1.5f;
    public GameObject nxtButton;
    float increase = 1f;
    public GameObject CharGroup;
    /// <summary>
    /// With the clickCount &lt; totallevels - 1 test, Nxt can advance the strip at most four steps.
    /// </summary>
    int totallevels = 5;
	/// <summary>
	/// Number of Nxt steps the character strip has scrolled. Prev decrements it.
	/// </summary>
	int clickCount= 0;
    /// <summary>
    /// Forwards reads and writes to Menu_Vallavex.charSelected, so the chosen character name
    /// outlives this scene.
    /// </summary>
    public static string charSelected { get { return Menu_Vallavex.charSelected; } set { Menu_Vallavex.charSelected = value; } }
	#endregion
	
	//initial values
	void Start ()
	{
		mee = this;
		index = 0;
		// Overrides whatever speed the inspector set.
		speed = 5;
		
		playTexture= Resources.Load("PlayButton") as Texture2D;	
		buyTexture= Resources.Load("BuyButton") as Texture2D;	
		playOrBuy = GameObject.Find("playOrBuys").gameObject;
		// Starts on the buy texture until the first checkCharacterLocks call in Swipe replaces it.
		playOrBuy.transform.renderer.material.mainTexture=buyTexture;
		
		TotalCoins = GameObject.Find ("TotalCoins").guiText;
		// Font scales with screen width, for example 1080 / 18 = 60.
		TotalCoins.fontSize = Screen.width/18;
		TotalCoins.text = PlayerPrefs.GetInt(GameEnums.Coins).ToString ();
		
		// Square home button one tenth of the screen width on each side, for example 108 px at
		// 1080 wide.
		home.pixelInset =  new Rect(0,0,Screen.width/10,Screen.width/10);
	}
	void Update () 
	{  
		Swipe();
		// Each frame covers a fraction speed * deltaTime of the remaining distance to the slot,
		// offset by 0.6 down and 1 back. With speed 5 at 60 fps that is about 8% per frame, so the
		// motion slows as it arrives.
		transform.position = Vector3.Lerp(transform.position,place[index].position- new Vector3(0,0.6f,1),speed * Time.deltaTime);
		
	}
	public void checkCharacterLocks(int checkLock)
    {
		// A character with slot number checkLock counts as unlocked when the stored unlock count
		// is at least that number. Slot 0 passes whenever the count is zero or more.
		if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars)>= checkLock)
        {
			playOrBuy.transform.renderer.material.mainTexture= playTexture;
        }
        else
        {
			playOrBuy.transform.renderer.material.mainTexture= buyTexture;
        }
    }

	public void Swipe()
	{
		// All raycast handling happens only on the frame the button goes down. The swipe is
		// resolved later on release.
		if(Input.GetMouseButtonDown(0))
		{
			firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			if(Physics.Raycast (ray, out hit))
			{
                print("hit.transform.name" + hit.transform.name);
				
				
				print ("chars"+PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars));
				
				if(hit.transform.name=="playOrBuys")
				{
					// Slot 0 needs no unlock or coins and always loads straight into the game.
					if(index==0)
					{

					//Load Scene to Play;
                      charSelected = "Player1";

                        Loading.levelName = "Game";
                        Application.LoadLevel("LoadingScene");

					}
					if(index==1)
                    {
                        //character Two
                        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) >= 1 || PlayerPrefs.GetInt(GameEnums.Coins)>=10000)
                        {
                            // Coins are only charged when the character is not yet unlocked, so
                            // replaying an owned character is free.
                            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) < 1)
                            {
                                PlayerPrefs.SetInt(GameEnums.Coins, PlayerPrefs.GetInt(GameEnums.Coins) - 10000);

                                PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars, 1);
                            }

                            charSelected = "Player2";
                            Loading.levelName = "Game";
                            Application.LoadLevel("LoadingScene");
                        }
                        else
                        {

                        }
                    }
					if(index==2)
                    {
                        // Example: unlocked 1 and coins 30000. The check passes on coins, coins
                        // drop to 5000, the unlock count becomes 2, and Player3 loads.
                        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) >= 2 || PlayerPrefs.GetInt(GameEnums.Coins) >= 25000)
                        {
                            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) < 2)
                            {
                                PlayerPrefs.SetInt(GameEnums.Coins, PlayerPrefs.GetInt(GameEnums.Coins) - 25000);
                                // The unlock count is set to this slot number rather than
                                // incremented, so buying a higher slot also unlocks every lower
                                // slot.
                                PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars, 2);
                            }

                            charSelected = "Player3";
                            Loading.levelName = "Game";
                            Application.LoadLevel("LoadingScene");
                        }
                        else
                        {

                        }
                    }

					if(index==3)
                    {
						if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) >= 3 || PlayerPrefs.GetInt(GameEnums.Coins) >= 50000)
                        {
                            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) < 3)
                            {
                                PlayerPrefs.SetInt(GameEnums.Coins, PlayerPrefs.GetInt(GameEnums.Coins) - 50000);
                                PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars, 3);
                            }

                            charSelected = "Player4";
                            Loading.levelName = "Game";
                            Application.LoadLevel("LoadingScene");
                        }
                        else
                        {

                        }
                    }

					if(index==4)
                    {
						if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) >= 4 || PlayerPrefs.GetInt(GameEnums.Coins) >= 100000)
                        {
                            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) < 4)
                            {
                                PlayerPrefs.SetInt(GameEnums.Coins, PlayerPrefs.GetInt(GameEnums.Coins) - 100000);
                                PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars, 4);
                            }
                            charSelected = "Player5";
                            Loading.levelName = "Game";
                            Application.LoadLevel("LoadingScene");
                        }
                        else
                        {

                        }

                    }
					if(index==5)
                    {
						if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) >= 5 || PlayerPrefs.GetInt(GameEnums.Coins) >= 200000)
                        {
                            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) < 5)
                            {
                                PlayerPrefs.SetInt(GameEnums.Coins, PlayerPrefs.GetInt(GameEnums.Coins) - 200000);
                                PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars, 5);
                            }
                            charSelected = "Player6";
                            Loading.levelName = "Game";
                            Application.LoadLevel("LoadingScene");
                        }
                        else
                        {

                        }
                    }
					if(index==6)
                    {
						if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) >= 6 || PlayerPrefs.GetInt(GameEnums.Coins) >= 300000)
                        {
                            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) < 6)
                            {
                                PlayerPrefs.SetInt(GameEnums.Coins, PlayerPrefs.GetInt(GameEnums.Coins) - 300000);
                                PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars, 6);
                            }
                            charSelected = "Player7";
                            Loading.levelName = "Game";
                            Application.LoadLevel("LoadingScene");
                        }
                        else
                        {

                        }
                    }
					if(index==7)
                    {
						if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) >= 7 || PlayerPrefs.GetInt(GameEnums.Coins) >= 500000)
                        {
                            if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedChars) < 7)
                            {
							    PlayerPrefs.SetInt(GameEnums.Coins, PlayerPrefs.GetInt(GameEnums.Coins) - 500000);
                                PlayerPrefs.SetInt(GameEnums.TotalUnlockedChars, 7);
                            }
                            charSelected = "Player7";
                            Loading.levelName = "Game";
                            Application.LoadLevel("LoadingScene");
                        }
                        else
                        {

                        }
                    }

				}
				if(hit.transform.name=="home")
				{
				}


                // Advances only while fewer than four steps are taken. If the strip sits at x = 0,
                // the count restarts at 1. The strip then tweens over 0.1 s to x = -clickCount *
                // increase, for example -2 after the second step.
                if (clickCount < totallevels - 1 && hit.transform.name == "Nxt")
                {
                    clickCount++;


                    // Exact float comparison, so a strip that has not settled precisely at 0 keeps
                    // the incremented count.
                    if (CharGroup.transform.position.x == 0)
                    {
                        clickCount = 1;
                    }

                    if (CharGroup.transform.position.x != -300)
                    {
                        iTween.MoveTo(CharGroup, iTween.Hash("x", clickCount * -increase, "time", .1));

                    }
                    else
                    {
                    }


                }

                // Prev steps back only when the strip is away from x = 0. Reaching count 0 tweens
                // to x = 0; otherwise it moves one increase to the right of its current x.
                if (clickCount > 0 && hit.transform.name == "Prev")
                {
                    if (CharGroup.transform.position.x != 0)
                    {
                        clickCount--;
                        if (clickCount < 1)
                        {
                            iTween.MoveTo(CharGroup, iTween.Hash("x", clickCount * increase, "time", .1));
                        }
                        else
                        {
                            iTween.MoveTo(CharGroup, iTween.Hash("x", CharGroup.transform.position.x + increase, "time", .1));
                        }
                    }
                    else
                    {
                    }


                }

                // Tapping a character thumbnail sets index directly. Update then slides toward
                // that slot, and checkCharacterLocks updates the button.
                if (hit.transform.name == "Ch1")
                {
                    index = 0;
                }

                if (hit.transform.name == "Ch2")
                {
                    index = 1;
                }
                if (hit.transform.name == "Ch3")
                {
                    index = 2;
                }
                if (hit.transform.name == "Ch4")
                {
                    index = 3;
                }
                if (hit.transform.name == "Ch5")
                {
                    index = 4;
                }
                if (hit.transform.name == "Ch6")
                {
                    index = 5;
                }
                if (hit.transform.name == "Ch7")
                {
                    index = 6;
                }
                if (hit.transform.name == "StoreButton")
                {
                    Application.LoadLevel("StorePage");
                }
					
			}
			// Checked on every press whether or not the raycast hit anything.
			MovementControl(Input.mousePosition);
		}
		
		if (Input.GetMouseButtonUp(0))
		 {
		
		// The direction of the drag from press to release is normalized, so only its angle
		// matters. A mostly horizontal drag, with the y component within plus or minus 0.5, counts
		// as a swipe.
		secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		currentSwipe = (secondPressPos - firstPressPos).normalized;
		// A leftward drag moves to the next slot, capped at 2. For example, (300,200) to (100,220)
		// normalizes to about (-0.995, 0.0995), so index goes up by one.
		if(currentSwipe.x<0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f  && index<2)
		index++;
		
		// A rightward drag moves back one slot, stopping at 0.
		if(currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f && index>0)
			index--;
			
		}
		
		// Runs every frame, so the button texture always matches the current index.
		checkCharacterLocks(index);	
}
	void MovementControl(Vector2 position)
	{
		// Compares the press position in screen pixels against the home texture's on-screen
		// rectangle and goes back to the Menu scene on a hit.
		if (home.GetScreenRect ().Contains (position)) 
		{
			Application.LoadLevel("Menu");
			print ("home");
		}
	}

}
