/*
 * At Start, collects each object's transform into some; randomObjs then moves each object into one
 * of three X lanes.
 */
using UnityEngine;
using System.Collections.Generic;
public class themeRObjects : MonoBehaviour {
	public GameObject[] objects;
	public List<Transform> some;
	float[] Xposes;
	// Use this for initialization
	void Start () {
		// Lane X positions: left, centre and right.
		Xposes = new float[]{-11f,0.0f,11f};
				for (int i = 0; i < objects.Length; i++) {
						some.Add(objects[i].transform);
				}
	}
	
	public void randomObjs () {
		// Skips everything when either collection is empty.
		if (objects.Length > 0 && some.Count > 0) {
				for (int i = 0; i < objects.Length; i++) {
						// The integer upper bound is exclusive, giving lanes 0 to 2.
						int lane = Random.Range (0, 3);
						print (objects[i].name+"some"+some[i].name);
						objects [i].transform.localPosition = new Vector3 (Xposes [lane], some [i].localPosition.y, some [i].localPosition.z);
				}
				
		}
	}
}
