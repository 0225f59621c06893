/*
 * Moves the shared magnet object when something enters this trigger, to x 0 or x 11, at the
 * player's z position plus lenght2, keeping its height.
 */
using UnityEngine;

public class Magnet : MonoBehaviour
{
	 private int RandomPlace;
	 [SerializeField]int [] coinPos= {10,0,-10};
	 bool isCollided = false;
	 /// <summary>
	 /// Static flags are shared by every Magnet, so once either is set, no Magnet moves the magnet
	 /// again.
	 /// </summary>
	 public static bool check1=false;
	 public static bool check2=false;
	 bool ONground=false;

	 void Start ()
	 {
	   
	 }

	 void OnTriggerEnter(Collider cols)
	 {
		if(cols.name != "RopeSurferRoad-1" && check1==false && check2==false) 
		{
		   // Any collider other than "RopeSurferRoad-1" sets this, and that blocks placement by
		   // this instance.
		   ONground = true;
		}

		if(cols.name != "waterroad" || cols.name != "waterroadCircle" || cols.name != "waterroad_wood")
		{
          if(check1==false && check2==false && ONground==false)
	      {
		   // Setting check1 first makes the second block's test fail in the same call.
		   check1=true;
		   LoopTrackCs.looptrackCs.magnet.transform.position = new Vector3(0,  LoopTrackCs.looptrackCs.magnet.transform.position.y, LoopTrackCs.looptrackCs.PlayerXpos+LoopTrackCs.looptrackCs.lenght2);
	      }
		}

		if(cols.name != "waterroad" || cols.name != "waterroad4" || cols.name != "waterroad_wood")
		{
		  if(check1==false && check2==false && ONground==false)
	      {
		   check2=true;
		   LoopTrackCs.looptrackCs.magnet.transform.position = new Vector3(11,  LoopTrackCs.looptrackCs.magnet.transform.position.y, LoopTrackCs.looptrackCs.PlayerXpos+LoopTrackCs.looptrackCs.lenght2);
	      }
		}
	 }
}
