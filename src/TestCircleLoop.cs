/*
 * Spins its object about local z by 0.03 degrees per frame, frame-rate dependent.
 */
using UnityEngine;

public class TestCircleLoop : MonoBehaviour {

 float rotSpeed = .03f;

	void Start () {



	
}
	
	// Update is called once per frame
	void Update () {



		transform.Rotate(new Vector3(0, 0, rotSpeed));
	
}
}
