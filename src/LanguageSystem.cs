/*
 * SetLanguage stores Texted as the Language value that the other scripts read.
 */
using UnityEngine;

public class LanguageSystem : MonoBehaviour
{
    public string Texted;
    public void SetLanguage ()
    {
        PlayerPrefs.SetString("Language",Texted);
    }
}
