/*
 * On first launch, when AlreadyStarted reads as 0, sets Language to ENGLISH and marks the game as
 * started.
 */
using UnityEngine;

public class OnceData : MonoBehaviour
{
    public GameObject Data;
    void Start()
    {
        if (PlayerPrefs.GetInt("AlreadyStarted") == 0)
        {
            PlayerPrefs.SetString("Language", "ENGLISH");
            PlayerPrefs.SetInt("AlreadyStarted",1);
        }
    }
    
}
