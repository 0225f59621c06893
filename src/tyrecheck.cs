/*
 * Lifts this body's spin cap and makes layer 8 ignore layer 0 but collide with itself.
 */
using UnityEngine;

public class Tyrecheck : MonoBehaviour {

	private void Start () {
		rigidbody.maxAngularVelocity = 50.0f;
		Physics.IgnoreLayerCollision(0,8,true);
		Physics.IgnoreLayerCollision(8,8,false);
	}
}
