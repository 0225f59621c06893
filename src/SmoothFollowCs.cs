/*
 * Each frame, moves the camera toward a point fixed in the runner's local space, then overwrites
 * that move with a second target. The second target is chosen from static flags on PlyerMStright:
 * whether the runner is grounded, bonus, booster and the game-start state. The score shown is
 * derived from the camera's z position. Once the runner's StopRun is set, the best score is saved
 * to PlayerPrefs every frame and the camera is dropped back once. Static flags set elsewhere start
 * two timed coroutines: one restores the saved speeds, the other hides the power effect.
 */
using UnityEngine;
using System.Collections;

public class SmoothFollowCs : MonoBehaviour
{
		
	// The target we are following
	
	public Transform target;
	
	public GUIText _distance;

	public int distanceTraveled;

	/// <summary>
	/// Static handle to the latest instance, assigned in Start.
	/// </summary>
	public static SmoothFollowCs mee;
	private  bool  failed ;

	// The distance in the x-z plane to the target
	public float distance = 5.0f;
	// the height we want the camera to be above the target
	public float height = 7.0f;
	public float damping = 7.0f;
	public bool smoothRotation = true;
	public float rotationDamping = 7.0f;
	public float heightDamping = 2.0f;
	public static int camchangeangle=90;

	public float smooth1=6.0f;

	public GameObject magnetIcon;

	public GameObject cammainposs;
	public GameObject camrotaposs;
	public GameObject powereffect;
	public static bool gamestrat = false;


	private float startPoint;

	private GameObject gm;
	/// <summary>
	/// Static, so it keeps counting up across scene reloads: each Start adds one.
	/// </summary>
	private static int firstPoint = 0;
	
	public bool runOnGround = false;

	public bool runOnballs = false;




	public bool onTop = false;

	private Vector3 requiredPos;

	private float tempgamespeeds;
	private float tempanimspeeds;

	private bool takeoffHeightSaved;

	private float takeoffHeight;
	      
	void Start()
	{

		camheight = 6.0f;
		powereffect.SetActive(false);

		if (PlyerMStright.playerStraight != null) {
			PlyerMStright.playerStraight.StopRun =false;
		}

		mee = this;
		
		runOnGround = true;
		
			_distance.fontSize  = Screen.width/19;
		_distance.color =Color.black;
		
		startPoint = transform.position.z;
		firstPoint ++;


		// One-shot flag, cleared here so only the first Start after a retry uses this layout.
		if (Tryagain_Vallavex.fromtryagaincam) {


			Tryagain_Vallavex.fromtryagaincam=false;

			camheight = 55.0f;

			distance =6.5f;

			presZ  =4.5f;

			presX = transform.position.x;
			presY = transform.position.y;

			transform.localEulerAngles = new Vector3(10.0f,0.0f,0);

			// Update has not run yet, so wantedPosition and takeoffHeight still hold their zero
			// defaults. The lerp therefore heads toward (presX, 0, 4.5).
			requiredPos =Vector3.Lerp(transform.position,new Vector3(presX,takeoffHeight,wantedPosition.z-presZ),Time.deltaTime * damping*2);

			print ("fromlvlfail");
		}


		

	}
	
	public static bool tempspeedsave = false;


	float camheight;
	
	void Update()
	{

		// One-shot request: it snapshots the current speed and animation speed, then clears itself
		// so only one removeBonus coroutine starts per request.
		if (tempspeedsave) {
			tempgamespeeds = PlyerMStright.playerStraight.PlayerVelocity;
			tempanimspeeds=PlyerMStright.playerStraight.anim.speed;

			print (tempgamespeeds+"tempgamespeeds");

			tempspeedsave =false;
			StartCoroutine("removeBonus");
			
		}

		// Consumes the flag at once, so each request shows the effect for only 0.5 seconds.
		if(PlyerMStright.forparticals)
		{

			powereffect.SetActive(true);
			PlyerMStright.forparticals =false;
			StartCoroutine("powereffectend");

		}

			presYY = transform.position.y;

		 if (PlyerMStright.boosterEnabled) {

				camheight = 30.0f;
				
				distance =15f;
				
				transform.localEulerAngles = new Vector3(40.0f,0.0f,0);

				presYY = presYY+45;
				
				presZ  =4.5f;

		}

		if(target == null)
		{
			target = GameObject.Find("AJ").transform;
			
		}
		
		if (target != null) {
		if(PlyerMStright.playerStraight !=null) {

				if(!PlyerMStright.playerStraight.StopRun)
					{
						// Converts a local offset into world space. With camheight 4 and distance
						// 6.5, the point is 4 units above the runner and 6.5 behind it along its
						// facing.
						wantedPosition  = target.TransformPoint(0, camheight, -distance);

						// Closes part of the gap each frame. At 60 fps with damping 7, that is
						// about 0.117 of the gap.
						requiredPos = transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);



					     if(PlyerMStright.playerStraight.isGround)
						 {

							// Re-arms the one-time height capture for the next time the runner
							// leaves the ground.
							takeoffHeightSaved =false;

							if(PlyerMStright.bonusEnabled)
							{
							camheight = 3.0f;
							
							distance =13.5f;
							
							transform.localEulerAngles = new Vector3(0.0f,-90.0f,0);

							presX = transform.position.x+18.0f;
							presY = transform.position.y+1.5f;
							presZ = -70.0f;
								requiredPos=Vector3.Lerp(transform.position,new Vector3(presX,presY-0.5f,wantedPosition.z-presZ),Time.deltaTime * damping*2);
							}
							
							if(!gamestrat)
							{
								print("gamestrat = false");
								
								camheight = 2.9f;
								
								distance =-0.2f;
								
								presZ = -40.5f;


								presX = transform.position.x;
								presY = transform.position.y;


								transform.localEulerAngles = new Vector3(15.0f,-180f,0);
								requiredPos=Vector3.Lerp(transform.position,new Vector3(presX,presY-0.5f,wantedPosition.z-presZ),Time.deltaTime * damping*2);


							}


							if(!PlyerMStright.bonusEnabled && !PlyerMStright.boosterEnabled && gamestrat)
							{

								camheight = 4.0f;
								
								distance =6.5f;
								
								presZ  =4.5f;
								
								presX = transform.position.x;
								presY = transform.position.y;

								transform.localEulerAngles = new Vector3(10.0f,0.0f,0);

								// Uses takeoffHeight, the height saved at the last takeoff, or 0 before
								// any jump, rather than presY.
								requiredPos=Vector3.Lerp(transform.position,new Vector3(presX,takeoffHeight,wantedPosition.z-presZ),Time.deltaTime * damping*2);
							}
							

						 }else
						 {

							if(!takeoffHeightSaved)
							{
							// Captured once per airborne stretch, so the camera height stays at
							// the takeoff height minus 0.5 for the whole jump.
							takeoffHeight = transform.position.y-0.5f;
							takeoffHeightSaved = true;
							}
							
							if(PlyerMStright.bonusEnabled)
							{
								camheight = 3.0f;
								
								distance =13.5f;
								
								transform.localEulerAngles = new Vector3(0.0f,-90.0f,0);
								
								presX = transform.position.x+18.0f;
								presY = transform.position.y+1.5f;
								presZ = -70.0f;
								requiredPos=Vector3.Lerp(transform.position,new Vector3(presX,takeoffHeight,wantedPosition.z-presZ),Time.deltaTime * damping*2);
							}
							
							if(!PlyerMStright.bonusEnabled && !PlyerMStright.boosterEnabled && gamestrat)
							{
								camheight = 4.0f;
								
								distance =6.5f;
								
								presZ  =4.5f;
								
								presX = transform.position.x;
								presY = transform.position.y;

							
								transform.localEulerAngles = new Vector3(10.0f,0.0f,0);

								requiredPos=Vector3.Lerp(transform.position,new Vector3(presX,takeoffHeight,wantedPosition.z-presZ),Time.deltaTime * damping*2);
							}
							
							// Runs after the other branches and replaces their result with a lerp
							// at twice the rate (damping*4).
							if(PlyerMStright.boosteractive)
							{
							requiredPos=Vector3.Lerp(transform.position,new Vector3(presX,takeoffHeight,wantedPosition.z-presZ),Time.deltaTime * damping*4);
							}
						}

						// presX and presY were read after the follow step above, so this builds on
						// it. If no branch set requiredPos this frame, the follow step stands.
						transform.position = requiredPos;

 								
							

						if(firstPoint == 1)
						{
							 // Example: a z of 100 gives 100/10+10 = 20, doubled to 40. A z of
							 // -100 gives 0.
							 distanceTraveled = Mathf.RoundToInt(transform.position.z/10+10);
							distanceTraveled = distanceTraveled*2;
						}else{
							   distanceTraveled = Mathf.RoundToInt(transform.position.z/10+10);
							distanceTraveled = distanceTraveled*2;
						}


					_distance.text = distanceTraveled.ToString();
					}else
						{
						
						// Runs every frame while stopped, so the best score stays current.
						distanceFun();	

					  // failed makes the jump to height 8 and 10 units back happen only once per
					  // instance.
					  if(!failed)
						{
							if(runOnGround)
							{
								transform.position = new Vector3(transform.position.x,8,transform.position.z-10);
							}else
							{
							}


						failed = true;

						}else
						{

						}
				}
			}
			}	
		}

	Vector3 wantedPosition ;

	float presX;
	float presY;
	
	float presZ;

	float presYY;

	private int BestDistance=0;

	/// <summary>
	/// After 15.8 seconds, puts back the velocity and animation speed snapshotted in Update.
	/// </summary>
	IEnumerator removeBonus()
	{

		yield return new WaitForSeconds(15.8f);

		print ("forspeed");

		PlyerMStright.playerStraight.PlayerVelocity = tempgamespeeds;
		PlyerMStright.playerStraight.anim.speed=tempanimspeeds;

		print(PlyerMStright.playerStraight.PlayerVelocity+"vvvvvvvvvvvvvvvvv");
		StopCoroutine("removeBonus");


	}

	private void distanceFun(){
		// GetInt returns 0 for a missing key, so on the first run any positive distance is stored.
		if (distanceTraveled > PlayerPrefs.GetInt (GameEnums.Distance)) {
			PlayerPrefs.SetInt(GameEnums.Distance, distanceTraveled );


		} else {
		}
	}

	IEnumerator powereffectend()
	{

			yield return new WaitForSeconds(0.5f);

			powereffect.SetActive(false);

	}

	/// <summary>
	/// Discards the current pitch and sets a fixed 20-degree pitch, with yaw and roll reset to 0.
	/// </summary>
	void SmoothLookAt ()
	{
		
		
		// Set the wanted altutude angle
		transform.localEulerAngles = new Vector3(20,0 , 0);
		

	}// smooth look at
	
}
