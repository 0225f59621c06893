/*
 * Awards 20 points per destroyed ball on level two, otherwise 10, to both scores.
 */
using UnityEngine;
public class ballDestroy : MonoBehaviour {
	public int level;
	int giveScore;
	int score=0;

	void Start()
	{
	    if(level == 2)
	    {
	      giveScore = 20;
	    }
	    else
	    {
	      giveScore = 10;
	    }
	}

	void ScoreOnDestroy()
	{

	   ScoreManager.score += giveScore;

	   // PlayerPrefs.GetInt returns 0 for a missing key, so the first award starts the saved
	   // total.
	   PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+giveScore);
	}

	void Update ()
	{
	 
	}
    
}
