/*
 * No behaviour; holds only mute1, one static flag shared process-wide.
 */
using UnityEngine;

public class mute : MonoBehaviour {
	public static bool mute1;
}
