/*
 * Holds the running score in a static field every script shares.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour
{
    public static int score = 0;
    void Start()
    {
       
    }

    void Update()
    {
       
    }
    void OnGui()
    {
        
    }
}
