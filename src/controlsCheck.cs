/*
 * Each frame a press is held, writes the swipe direction to a label, measured from where the press
 * began.
 */
using UnityEngine;

public class controlsCheck : MonoBehaviour {
private Vector2 currentPos;
private bool activeInput;
private int tapDistance;
public GUIText gText;
public GUIText xxText;
public GUIText yyText;
private float dx;
private float dy;

	// Use this for initialization
	void Start () {
		tapDistance = Screen.width /20;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{  
			currentPos = Input.mousePosition;
			activeInput = true;
		}
		if(Input.GetMouseButton(0)&&activeInput)
		{	
		dx = Input.mousePosition.x-currentPos.x;
        dy = Input.mousePosition.y-currentPos.y; 
		
		// The axis that moved further decides the label, e.g. dx 30 and dy -10 gives Right; equal
		// moves leave the label unchanged.
		if(dx>Mathf.Abs(dy))
			gText.text = "Right";
		else if(dy>Mathf.Abs(dx))
			gText.text = "Up";
		else if(-dy>Mathf.Abs(dx))
			gText.text = "Down";
		else if(-dx>Mathf.Abs(dy))
			gText.text = "Left";
		
		}
	}
}
