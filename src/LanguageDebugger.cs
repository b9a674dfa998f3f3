/*
 * On start, resets Language to ENGLISH unless it already holds SPANISH, ENGLISH or CATALAN,
 * including when the key is missing and reads as empty.
 */
using UnityEngine;

public class LanguageDebugger : MonoBehaviour
{
    private void Start()
    {
        if (PlayerPrefs.GetString("Language") != "SPANISH" && PlayerPrefs.GetString("Language") != "ENGLISH" && PlayerPrefs.GetString("Language") != "CATALAN")
        {
            PlayerPrefs.SetString("Language","ENGLISH");
        }
    }
}
