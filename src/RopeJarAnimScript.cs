/*
 * Swings an object on one rotation axis between -65 and 65 with iTween, each leg taking a random 2
 * to 5 seconds chosen at Start. When ismoveto is set, it instead moves one position axis back and
 * forth between movefrom and moveto over movetime seconds. Each completion callback starts the
 * opposite leg, so the motion never stops.
 */
using UnityEngine;

public class RopeJarAnimScript : MonoBehaviour {

	public float time;
	public string axis;
	public bool ismoveto;
	public string moveaxis;
	public float movefrom,moveto,movetime;//for move to

	float minvalue = 2, maxvalue = 5;
	void Start () 
	{
		time = Random.Range(minvalue, maxvalue);
		if(!ismoveto)
		iTween.RotateTo(gameObject, iTween.Hash(axis, -65, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp1"));
	    else
		iTween.MoveTo(gameObject, iTween.Hash(moveaxis, movefrom, "time", movetime, "easeType", "easeInOutQuad", "OnComplete", "onComp4"));
	}

	void onComp1()
	{
		iTween.RotateTo(gameObject, iTween.Hash(axis, 65, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp2"));	
	}
	void onComp2()
	{
		iTween.RotateTo(gameObject, iTween.Hash(axis, -65, "time", time, "easeType", "easeInOutQuad", "OnComplete", "onComp1"));	
	}

	
	void onComp3()
	{
		iTween.MoveTo(gameObject, iTween.Hash(moveaxis, movefrom, "time", movetime, "easeType", "easeInOutQuad", "OnComplete", "onComp4"));
	}
	void onComp4()
	{
		iTween.MoveTo(gameObject, iTween.Hash(moveaxis, moveto, "time", movetime, "easeType", "easeInOutQuad", "OnComplete", "onComp3"));
	}
}
