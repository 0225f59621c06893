/*
 * The loading scene: loads the level it is given.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
