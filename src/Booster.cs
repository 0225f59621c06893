/*
 * No behaviour; holds only checkRayCast, one static flag shared process-wide.
 */
using UnityEngine;

public class Booster : MonoBehaviour {
	public static bool checkRayCast;
}
