/*
 * No behaviour; holds only poweractive, one static flag shared process-wide.
 */
using UnityEngine;

public class powertime : MonoBehaviour {
	public static bool poweractive;
}
