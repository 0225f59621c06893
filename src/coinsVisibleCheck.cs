/*
 * Reactivates every child of this coin set once the player has passed more than 250 units beyond
 * it along z, so collected coins reappear.
 */
using UnityEngine;

public class coinsVisibleCheck : MonoBehaviour {

	private GameObject coinSet;
	private float PlayerXpos;

	private int tempNum;

	private bool temp;
	// Use this for initialization
	void Start () {
		coinSet = this.gameObject;

	}
	
	// Update is called once per frame
	void Update () {
		if (LoopTrackCs.looptrackCs.Player) 
		{
			// The stored value is the player's z minus 250, despite the field's name.
			PlayerXpos = LoopTrackCs.looptrackCs.Player.transform.position.z - 250;
			
			if (PlayerXpos > this.transform.position.z) 
			{
				tempNum = Random.Range(0, 2);
				
				restoreCoins();
			}
		}
	}
	void restoreCoins()
	{
		// Loops over all direct children only and sets each one active.
		for( int a = 0; a < coinSet.transform.GetChildCount(); a++)
		{
			coinSet.transform.GetChild(a).gameObject.SetActive(true);
		}
	}
}
