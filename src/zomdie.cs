/*
 * A Bullet-tagged trigger plays "die", disables this collider, and restores "attack1" and the
 * collider after four seconds.
 */
using UnityEngine;

public class zomdie : MonoBehaviour {
	
	public Animation zombanim;
	/// <summary>
	/// Static, so every zombie shares the last bullet that hit any of them.
	/// </summary>
	static GameObject zombeattak;
	// Use this for initialization
	void Start () {
		
	}
	// Update is called once per frame
	void Update ()
	{

	}	
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Bullet")
		{
			zombeattak = other.gameObject;
			print ("hurray.......");
			// Stops further hits from re-triggering during the four-second delay.
			this.collider.enabled=false;
			zombanim.CrossFade("die",0.0f);
			Invoke("zomberestore",4.0f); 
		}
	}
	
	void zomberestore()
	{
		zombanim.CrossFade("attack1",0.0f);
		this.collider.enabled=true;
	}
}
