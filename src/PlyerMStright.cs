/*
 * Drives a three-lane runner player: Update reads a mouse or touch drag and turns it into a lane
 * change, jump or roll, eases the model toward the chosen lane and pins forward speed along z. A
 * downward raycast sets isGround, which gates jumps and the small hop on lane changes, and falling
 * below y -4 while not grounded starts the death sequence. OnTriggerEnter and OnCollisionEnter
 * dispatch on tag or name to count coins, start timed power-ups, kill the player or set camera
 * flags on SmoothFollowCs. Restart2 puts the player back at the last checkpoint recorded from a
 * "startPoint" trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class PlyerMStright : MonoBehaviour
{
	//---- sounds------
	public AudioClip fallClip;
	public AudioClip coinClip;
	public AudioClip jumpClip;
	public AudioClip runClip;
	public AudioClip slideClip;
	public AudioClip loopcoinClip;
	public AudioClip magnetClip;
	public AudioClip glassClip;
	//--------------

	public GameObject Coineffect;
	int tapDistance;
	float force = 1000.0f;

	public static bool forfly;
	public static bool forbonus;
	public static bool gototry;
	public static bool forparticals;
	public GameObject leg1;
	public GameObject leg2;
	public GameObject hand1;
	public GameObject hand2;
	GameObject testCoin;
	public static bool coinsDoublex;
	public static bool dbulcoins;
	AnimationManager animationManager;
	public Animator anim;
	public Transform center;
	public static PlyerMStright playerStraight;
	int turnRight;
	int turnLeft;
	public GameObject L, R;
	public bool StopRun;
	public bool isGround = false;
	/// <summary>
	/// Lane targets indexed by currentIndex 0 to 2, with x of -17, 0 and 16; only x is read when
	/// easing.
	/// </summary>
	Vector3[] positionArray;

	public float speed = 1.0f;
	Vector3 axis = Vector3.up;
	public float rotationSpeed = 10.0f;
	/// <summary>
	/// Starts in the middle lane.
	/// </summary>
	int currentIndex = 1;
	Ray ray;
	LoopTrackCs lt;
	bool feltDown = false;
	public ParticleEmitter waterPartcls;
	float dx, dy, absDx, absDy;
	public float PlayerVelocity = 100f;
	/// <summary>
	/// Lets one gesture fire per press; it is set again on press and on release.
	/// </summary>
	bool canPlayerMove = false;
	bool gameactive = false;
	static GameObject glasss;
	Vector3 fallPos;
	/// <summary>
	/// Replaced in Start by Screen.width / 30 (integer division), so a 1080-pixel-wide screen needs
	/// a drag of more than 36 pixels.
	/// </summary>
	float minimumDrag = 20f;
	bool isRestarted = false;
	public static bool runningfirst;
	bool activeInput = false;
	Vector2 currentPos;

	public GameObject myplayer;
	/// <summary>
	/// Shared countdowns for the timed power-ups; Update resets them to 10 and 8 when they run out,
	/// ready for the next pickup.
	/// </summary>
	public static float coinsDoubleTime = 10.0f;
	public static float megnettime = 8.0f;
	
	bool InAir = false;
	float spee = 1.0f;
	bool moveIt = true;
	float groundHeight,maxJumpHeight = 10.0f;
	float jumpSpeed = 7.0f,fallSpeed=12.0f;
	Vector3 groundPos;
	public bool inputJump;
	float tempBoosterSpeed;
		
	//For BONUS
	public static bool boosterEnabled;
	public static bool bonusEnabled;
	/// <summary>
	/// Checkpoint state written by the "startPoint" trigger and read by Restart2.
	/// </summary>
	Vector3 playerRestore;
	Vector3 playerRestore2;
	int restoreIndex;
	bool playlooptrack = false;
	public static bool boosteractive;
	public static bool bonusactive;
	public static bool magnetEnabled;
	public float playerY;
	float currentCoinsYPos;
	float currentPlayerSpeed;
	
	void Start()
	{
		print(PlayerVelocity + "PlayerVelocity");
		StopRun = false;
		// Lanes copy the model's y and z at Start, but Update replaces those with the current
		// values each frame.
		positionArray=new Vector3[] {new Vector3(-17,myplayer.transform.position.y,myplayer.transform.position.z),
		    new Vector3(0,myplayer.transform.position.y,myplayer.transform.position.z),
		    new Vector3(16,myplayer.transform.position.y,myplayer.transform.position.z)};
		// Static handle to the most recently started instance.
		playerStraight = this;
		tapDistance = Screen.width / 20;
		minimumDrag = Screen.width / 30;
		// LoopTrackCs.looptrackCs must already be set when this Start runs.
		waterPartcls = LoopTrackCs.looptrackCs.waterDrops;
		feltDown = false;
		testCoin = GameObject.FindGameObjectWithTag("Coin");
	}


	void Update()
	{
	    if (StopRun == false)
	    {
			// Moves 5 * deltaTime of the remaining x gap each frame (about 8% at 60 fps), so lane
			// changes ease in rather than snap.
			if(moveIt)
			   myplayer.transform.position=Vector3.Lerp(myplayer.transform.position,
			                           new Vector3(positionArray[currentIndex].x,myplayer.transform.position.y,myplayer.transform.position.z),
			                           5*Time.deltaTime);	            
               // Records where the drag began; dx and dy below are measured from here.
               if (Input.GetMouseButtonDown(0))
                {
                   canPlayerMove = true;
                   currentPos = Input.mousePosition;
                }
            if (Input.GetMouseButton(0) && Gui_PlayArea.gamePause == false)
            {
                dx = Input.mousePosition.x - currentPos.x;
                dy = Input.mousePosition.y - currentPos.y;

                if (dx < 0)
                {
                    absDx = -1 * dx;
                }
                else
                {
                    absDx = dx;
                }
                if (dy < 0)
                {
                    absDy = -1 * dy;
                }
                else
                {
                    absDy = dy;
                }

                if (canPlayerMove == true)
                {
                    // The larger axis decides the gesture: dx -50, dy 20 with minimumDrag 36 gives
                    // LeftTurn, and clearing canPlayerMove stops the same held drag from firing
                    // again.
                    if (absDx > absDy)
                    {
                        if (absDx > minimumDrag)
                        {
                            if (dx < 0)
                            {
                                LeftTurn();
                                canPlayerMove = false;
                            }
                            else
                            {
                                canPlayerMove = false;
                                RightTurn();
                            }
                        }
                    }
                    else if (absDy > minimumDrag)
                    {
                        {
                            if (dy < 0)
                            {
                                Roll();
                                canPlayerMove = false;
                            }
                            else
                            {
                                Jump();
                                canPlayerMove = false;
                            }
                        }
                    }
                }
            }
            // Releasing re-arms gestures even if the drag never passed the threshold.
            if (Input.GetMouseButtonUp(0))
            {
                canPlayerMove = true;
            }
	        // Reset every frame, so isGround stays false when the ray hits nothing within 4 units.
	        isGround = false;
	        RaycastHit hit;
	        if (Physics.Raycast(myplayer.transform.position, -transform.up, out hit, 4f))
	        {
	            Debug.DrawRay(myplayer.transform.position, -transform.up, Color.red);
	            if (hit.collider.tag == "Ground")
	            {
	                isGround = true;
	            }
	            else
	            {
	                isGround = false;
	            }
	        }
	        if (isGround == false)
	        {
	            // Checks the root transform, not the model. Moving the root to y 40 with gravity
	            // off keeps this test from passing again next frame, so FallDown starts only once.
	            if (transform.position.y < -4)
	            {
	                StartCoroutine(FallDown());
	                fallPos = myplayer.transform.position - new Vector3(0, 2, 0);
	                waterPartcls.transform.position = fallPos;
	                feltDown = true;
	                transform.rigidbody.useGravity = false;
	                transform.position = new Vector3(transform.position.x, 40, transform.position.z);
	            }
	        }
	        // Physics keeps only vertical motion; x comes from the lane lerp and z is forced to
	        // PlayerVelocity every running frame.
	        rigidbody.velocity = new Vector3(0, rigidbody.velocity.y, PlayerVelocity);
	        if (magnetEnabled)
	        {
	            // A second magnet pickup while this is running does not refill the remaining time.
	            megnettime -= Time.deltaTime;
	            if (megnettime <= 0)
	            {
	                magnetEnabled = false;
	                SmoothFollowCs.mee.magnetIcon.transform.position = Vector3.zero;
	                megnettime = 8;
	            }
	        }
	        if (coinsDoublex)
	        {
	            coinsDoubleTime -= Time.deltaTime;
	            if (coinsDoubleTime <= 0)
	            {
	                coinsDoublex = false;
	                coinsDoubleTime = 10;
	            }
	        }
	    }
	}

	/// <summary>
	/// Waits 0.1 s, then plays the fall clip, stops the water particles and runs Fall.
	/// </summary>
	IEnumerator FallDown()
	{
		yield return new WaitForSeconds(0.1f);
		audio.clip = fallClip;
		audio.Play();
		waterPartcls.emit = false;
		Fall();
	}

	/// <summary>
	/// Acts only after the game has started. Grounded players get a small upward push. The index is
	/// clamped, so swiping right in lane 2 keeps lane 2 but still plays the turn animation.
	/// </summary>
	void RightTurn()
	{
		if (SmoothFollowCs.gamestrat)
		{
            if (isGround == true)
            {
                rigidbody.AddForce(Vector3.up * 15000);
            }
            currentIndex++;
	        if(currentIndex<= 0)
	  	        currentIndex=0;
	        if(currentIndex>=2)
	  	        currentIndex=2;
            anim.SetBool("RightTurn", true);
            StartCoroutine(comeDown(0.2f));
		}
	}

	void LeftTurn()
	{
		if (SmoothFollowCs.gamestrat)
		{
            if (isGround == true)
            {
                rigidbody.AddForce(Vector3.up * 15000);
            }
            currentIndex--;
	        if(currentIndex<= 0)
	  	        currentIndex=0;
	        if(currentIndex>=2)
	  	        currentIndex=2;
            anim.SetBool("LeftTurn", true);
            StartCoroutine(comeDown(0.2f));
		}
	}

	/// <summary>
	/// Requires ground contact, a started game and no booster; comeDown clears the jump state 0.6 s
	/// later.
	/// </summary>
	void Jump()
	{
		if (isGround == true && SmoothFollowCs.gamestrat && !boosterEnabled)
		{
			audio.PlayOneShot(jumpClip);
			rigidbody.AddForce(Vector3.up * 36000);
			if(!StopRun)
				anim.SetBool("Jump", true);
			StartCoroutine(comeDown(0.6f));
		}
	}

	

	/// <summary>
	/// In the air it pushes the player down to land sooner; on the ground it sets Roll for 0.8 s,
	/// which is what lets SlideObstacle triggers pass.
	/// </summary>
	void Roll()
	{
		if (boosterEnabled == false && SmoothFollowCs.gamestrat)
		{
			audio.PlayOneShot(slideClip);
			if (isGround == false)
			{
				rigidbody.AddForce(Vector3.down * 30000);
			}
			else
			{
				anim.SetBool("Roll", true);
				StartCoroutine(SlideDown(0.8f));
			}
		}
	}

	/// <summary>
	/// Setting StopRun skips the whole body of Update, so input, forward velocity and power-up
	/// countdowns all stop. The other animator bools are cleared so Dead is the only active state.
	/// </summary>
	public void Fall()
	{
		StopRun=true;
	    rigidbody.AddForce(0f, 0f, -40000f);
	    anim.SetBool("Dead", true);
	    anim.SetBool("Jump", false);
	    anim.SetBool("LeftTurn", false);
	    anim.SetBool("RightTurn", false);
	    anim.SetBool("Roll", false);
	    rigidbody.velocity=new Vector3(0,0,0);
		SmoothFollowCs.tempspeedsave = true;
	}

	IEnumerator delayforTryAgain()
	{
		yield return new WaitForSeconds(7);
		print(StopRun+" gotoTryAgainPage "+isRestarted);
			if (gototry)
				Application.LoadLevel("TryAgain");
	}

	/// <summary>
	/// Returns to the saved checkpoint at y 10 with gravity back on, restores the saved lane and
	/// the model's x, and clears every animator bool including Dead.
	/// </summary>
	public void Restart2()
	{
		print("revertall"+StopRun);
		isRestarted = true;
		StopRun = false;
		transform.rigidbody.useGravity = true;
  	        StartCoroutine(comeDown(0.1f));
		transform.position = new Vector3(playerRestore.x, 10, playerRestore.z);
		currentIndex = restoreIndex;
		myplayer.transform.position=new Vector3(playerRestore2.x,myplayer.transform.position.y,myplayer.transform.position.z);
		print("pos when fall" + transform.position + "--" + playerRestore2);
			anim.SetBool("Jump", false);
			anim.SetBool("LeftTurn", false);
			anim.SetBool("RightTurn", false);
			anim.SetBool("Roll", false);
			anim.SetBool("Dead", false);
		StartCoroutine(revertAll());
	}

	IEnumerator revertAll()
	{
		yield return new WaitForSeconds(5);
		
		isRestarted = false;
		
	}



	IEnumerator restoreGravity()
	{
		yield return new WaitForSeconds(0.5f);
		rigidbody.useGravity = true;	
	}

	IEnumerator Blink(int nTimes, float timeOn, float timeOff)
	{
		while (nTimes > 0)
		{
			myplayer.SetActive(true);
			yield return new WaitForSeconds(timeOn);
			myplayer.SetActive(false);
			yield return new WaitForSeconds(timeOff);
			nTimes--;
		}
		myplayer.SetActive(true);
	}

	IEnumerator SlideDown(float time)
	{
		yield return new WaitForSeconds(time);
		anim.SetBool("Roll", false);
	}

	/// <summary>
	/// Skipped after Fall, so a pending reset cannot clear the Dead state.
	/// </summary>
	IEnumerator comeDown(float delay)
	{
		yield return new WaitForSeconds(delay);
		if (!StopRun)
		{
			anim.SetBool("Jump", false);
			anim.SetBool("LeftTurn", false);
			anim.SetBool("RightTurn", false);
			anim.SetBool("Roll", false);
			anim.SetBool("Dead", false);
		}
	}

	IEnumerator stoploopsound()
	{
		yield return new WaitForSeconds(0.2f);
		playlooptrack = false;
	}

	/// <summary>
	/// The tests are separate ifs, so an object matching several of them runs each matching branch.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.name == "Coinn")
		{
			// With the magnet on, the coin stays visible for 0.1 s before ActivateCoin hides it.
			// Without the magnet it disappears at once.
			if (magnetEnabled == true)
			{
				StartCoroutine(ActivateCoin(other.gameObject));
			}
			else
			   other.gameObject.SetActive(false);			
			if (playlooptrack == false)
			{
				audio.PlayOneShot(coinClip);
			}
			// The double-coins power-up makes each coin worth 2.
			if (coinsDoublex == false)
			{
				Gui_PlayArea.gui.Coins++;
			}
			else
			{
				Gui_PlayArea.gui.Coins += 2;
			}
		}
		// The sound plays even while boosting, but only a player without the booster dies.
		if(other.tag=="Obstacle")
			{
			audio.PlayOneShot(fallClip);
			
				if(boosterEnabled==false)
					{
						Fall();
					}
			}
			if(other.tag=="zomb" && boosterEnabled==false)
			{
				Fall();
			}
			// Raises LoopTrackCs.fortrain for one second; fortrainstop lowers it.
			if(other.tag=="Trigeer")
			{
				other.gameObject.SetActive(false);
				LoopTrackCs.fortrain = true;
				Invoke("fortrainstop", 1);
			}
			// Hides the glass and shows LoopTrackCs.forglass for 0.5 s, after which glassactive
			// reverses both.
			if(other.tag=="Glass")
			{
			glasss = other.gameObject;
			audio.PlayOneShot(glassClip);
			audio.Play();
			other.transform.renderer.enabled=false;
			LoopTrackCs.forglass.SetActive(true);
			Invoke("glassactive", 0.5f);
			}
		// bonusEnabled lasts 15.8 s and bonusactive lasts 11 s, through separate coroutines.
		if(other.name == "Bonus")
		 {
			audio.PlayOneShot(magnetClip);
			forparticals = true;
			forbonus = true;
			SmoothFollowCs.tempspeedsave = true;
			bonusEnabled = true;
			print("hi Bonus");
			bonusactive = true;
			StartCoroutine(removeBonus());
			StartCoroutine(addtheme());
		 }
		
		if(other.tag=="Booster")
			{
			audio.PlayOneShot(magnetClip);
			forparticals = true;
			// The base speed is saved only on the first pickup. With a speed of 100, one booster
			// gives 150 and a second gives 200, and removeBooster still restores 100.
			if(!boosterEnabled) tempBoosterSpeed=PlayerVelocity;
				boosterEnabled=true;
				boosteractive = true;
				forfly = true;
				rigidbody.useGravity=false;
				transform.position = new Vector3(transform.position.x, 45, transform.position.z);
				transform.rigidbody.velocity = Vector3.zero;
				SmoothFollowCs.mee.runOnGround = false;
				currentPlayerSpeed = tempBoosterSpeed;
				PlayerVelocity = PlayerVelocity + 50;
				// Restarting by name resets the 9.8 s timer on each pickup; StopCoroutine with a
				// string only stops coroutines started with a string.
				StopCoroutine("removeBooster");
				StartCoroutine("removeBooster");
				StartCoroutine(addtheme());
				anim.SetBool("Fly",true);
			}
		
	     if(other.tag=="Magnet")
		 {
			powertime.poweractive = true;
			forparticals = true;
			audio.PlayOneShot(magnetClip);
			magnetEnabled = true;
			print("Enable Magnet now"+Time.time);
	     	// The pickup is moved 50 units back along z instead of being deactivated.
	     	other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z - 50);
	     }
		if(other.tag == "Doublex")
		{
			audio.PlayOneShot(magnetClip);
			powertime.poweractive = true;

			forparticals = true;
			coinsDoublex = true;
			other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z - 50);
		}
		if (other.gameObject.name == "camNormalTrigger")
		{
			StartCoroutine(getCameraDown());
		}
		if(other.tag=="Key")
		{
			audio.PlayOneShot(magnetClip);

		forparticals = true;
			// Keys are stored in PlayerPrefs, so the count carries over between sessions.
			PlayerPrefs.SetInt(GameEnums.Keys, PlayerPrefs.GetInt(GameEnums.Keys) + 1);
		other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z - 50);
		}
		
		// Adds a flat 100 coins, not affected by double coins, and dbulcoins stays true for one
		// second.
		if(other.tag=="Magicbox")
		 {
			powertime.poweractive = true;
			audio.PlayOneShot(magnetClip);

		dbulcoins = true;
		forparticals = true;
		Gui_PlayArea.gui.Coins += 100;
		StartCoroutine("magicfalse");
		print(other.gameObject.name + "name    ");
		other.transform.position = new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z - 50);
	     }
		
		if(other.tag=="Ramp")
		{
			SmoothFollowCs.mee.runOnGround = false;
			playerY = myplayer.transform.position.y;
		}
		
		// Kills unless a roll is in progress; there is no booster check here.
		if(other.tag =="SlideObstacle" && anim.GetBool("Roll")==false)
		   Fall();
		if(other.tag=="startPoint")
		{
			if (other.transform.parent != null)
			print("SavePointReceived" + other.transform.parent.name);
			
			playerRestore=transform.position;
			playerRestore2=myplayer.transform.position;
			restoreIndex=currentIndex;
	        // The lane comes from the checkpoint's x: 16 gives 2, 0 gives 1 and -17 gives 0. An x
	        // of exactly 5 or -5 keeps the current lane.
	        if (other.transform.position.x > 5)
	        {
	            restoreIndex = 2;
	        }
	        else if ((other.transform.position.x < 5) && (other.transform.position.x > -5))
	        {
	            restoreIndex = 1;
	        }
	        else if (other.transform.position.x < -5)
	        {
	            restoreIndex = 0;
	        }
		}

	}

	void fortrainstop()
	{
		LoopTrackCs.fortrain = false;

	}

	void glassactive()
	{
		glasss.transform.renderer.enabled = true; 
		LoopTrackCs.forglass.SetActive(false);
	}
		
	IEnumerator ActivateCoin(GameObject coin)
	{
		yield return new WaitForSeconds(0.1f);
		coin.gameObject.SetActive(false);
	}
	
		IEnumerator magicfalse()
	{
		yield return new WaitForSeconds(1f);
		
		dbulcoins = false;
		StopCoroutine("magicfalse");
	}
	
	IEnumerator magnetDelay()
	{
		yield return new WaitForSeconds(6f);
		magnetEnabled = false;
		SmoothFollowCs.mee.magnetIcon.transform.position = Vector3.zero;
	}
	
	void OnCollisionEnter(Collision cols)
	{
		if(cols.gameObject.name=="Box005" && !boosterEnabled)
		  {
			audio.clip = fallClip;
			audio.Play();
			Fall();
		  }
		
		// Landing on any of these water road pieces switches the camera back to ground mode.
		if(cols.gameObject.name=="waterroad" || cols.gameObject.name=="waterroad_small" || cols.gameObject.name=="waterroad_wood" ||cols.gameObject.name=="waterroad4")
		{
			SmoothFollowCs.mee.runOnGround = true;
			SmoothFollowCs.mee.runOnballs = false;
		}
		
		if(cols.gameObject.name=="ramp")
		{
			SmoothFollowCs.mee.runOnGround = false;
			SmoothFollowCs.mee.runOnballs = false;
			playerY=myplayer.transform.position.y;
		}
		
		// Same as "ramp" but also sets runOnballs.
		if(cols.gameObject.name=="ramp2")
		{
			SmoothFollowCs.mee.runOnGround = false;
			SmoothFollowCs.mee.runOnballs = true;
			playerY=myplayer.transform.position.y;
		}		
	}
	
	IEnumerator getCameraDown()
	{
		yield return new WaitForSeconds(1.5f);
		SmoothFollowCs.mee.runOnGround = true;
	}
	
	IEnumerator addtheme()
	{
		yield return new WaitForSeconds(11);
		boosteractive = false;
		bonusactive = false;
	}
	
	IEnumerator removeBonus()
	{
		yield return new WaitForSeconds(15.8f);
		bonusEnabled = false;
	}
	
	/// <summary>
	/// Ends the booster 9.8 s after the latest pickup, restores the saved speed and gravity, and
	/// returns the camera to ground mode one second later.
	/// </summary>
	IEnumerator removeBooster()
	{
		yield return new WaitForSeconds(9.8f);
		boosterEnabled=false;
		PlayerVelocity=tempBoosterSpeed;
	    rigidbody.useGravity = true;
	    anim.SetBool("Fly", false);
		PlayerVelocity = currentPlayerSpeed ;
		StartCoroutine(changeCamAngle("cam1"));
	}

	IEnumerator changeCamAngle(string str)
	{
		yield return new WaitForSeconds(1f);
		
		// Any string other than "cam1" or "cam2" changes nothing.
		if(str=="cam1")
		{
			SmoothFollowCs.mee.runOnGround = true;
		}
		else if(str=="cam2")
		{
			SmoothFollowCs.mee.runOnGround = false;
		}
	}
		
}
