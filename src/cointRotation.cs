/*
 * Animates one coin. Once a player reference arrives after a 2 s delay, the coin spins while it is
 * up to 110 units ahead of the player. While the magnet is on, it is pulled toward the player
 * within 30 units. On player contact its original position is restored, at once with the magnet or
 * 2 s later without it.
 */
using UnityEngine;
using System.Collections;

public class cointRotation : MonoBehaviour {


	private Vector3 oldLocalPos;
	private Vector3 oldWorldPos;

	private float rotVal;

	private Transform player;
	private float range;

	private Vector3 oldPos;

	private int magDelay = 0;
	public AudioClip ac;


	// Use this for initialization
	void Start () {
		// Update skips the spin and magnet logic until this coroutine assigns player after two
		// seconds.
		StartCoroutine(wait("start"));

		// A slightly random spin per coin keeps neighbouring coins out of step.
		rotVal = Random.Range (1.5f, 1.6f);
		oldLocalPos = this.transform.localPosition;

		oldWorldPos = this.transform.position;

		oldPos = transform.localPosition;

	}
	
	// Update is called once per frame
	void Update () {

		if (player) 
		{
			if (this.transform.position.z > player.transform.position.z)
			{
				if (this.transform.position.z < player.transform.position.z + 110)
				{
					this.transform.Rotate(rotVal, 0, 0);
				}
			}
		}


		if (PlyerMStright.magnetEnabled && player)
		{
			SmoothFollowCs.mee.magnetIcon.transform.position = player.position + new Vector3 (0, 6, 0);

			range = Vector3.Distance(player.position, this.transform.position);

			if (range < 30)
			{
				// Moves at 200 units per second and never overshoots the player.
				this.transform.position = Vector3.MoveTowards(this.transform.position, player.position, Time.deltaTime * 200f);
			}
		}
		
	}

	void OnEnabled()
	{
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			if ( PlyerMStright.magnetEnabled )
			{
				// Both the world and local positions are restored, and the local position written
				// last wins.
				this.transform.position = oldWorldPos;
				this.transform.localPosition = oldLocalPos;
			}
			else
			{
				StartCoroutine(wait("resetPos"));
			}
		}
		else
		{
		}
	}
	
	IEnumerator wait(string str)
	{
		yield return new WaitForSeconds(2);
		if (str == "start") 
		{
			player = SmoothFollowCs.mee.target.transform; 
		}
		if (str == "resetPos") 
		{
			Debug.Log("restor coin Pos");
			this.transform.position = oldWorldPos;
			this.transform.localPosition = oldLocalPos;
		}
		if (str == "magnetDelay") 
		{
			Debug.Log ("magnetDisable");
			this.transform.position = oldWorldPos;
			this.transform.localPosition = oldLocalPos;
		}
	}
}
