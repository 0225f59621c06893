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
private float XX;
private float YY;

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
		XX = Input.mousePosition.x-currentPos.x;
        YY = Input.mousePosition.y-currentPos.y; 
		
		// The axis that moved further decides the label, e.g. dx 30 and dy -10 gives Right; equal
		// moves leave the label unchanged.
		if(XX>Mathf.Abs(YY))
			gText.text = "Right";
		else if(YY>Mathf.Abs(XX))
			gText.text = "Up";
		else if(-YY>Mathf.Abs(XX))
			gText.text = "Down";
		else if(-XX>Mathf.Abs(YY))
			gText.text = "Left";
		
		}
	}
}
