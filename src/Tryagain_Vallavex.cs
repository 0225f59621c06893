/*
 * No behaviour; holds two static flags, nextlevel and fromtryagaincam, shared process-wide.
 */
using UnityEngine;

public class Tryagain_Vallavex : MonoBehaviour {
	public static bool nextlevel;
	public static bool fromtryagaincam;
}
