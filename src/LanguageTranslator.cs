/*
 * Each frame, shows in Texted1 the string set for the stored Language, so a language change shows
 * at once; any other Language value leaves the text unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
public class LanguageTranslator : MonoBehaviour
{
    public Text Texted1;
    public string English;
    public string Catalan;
    public string Spanish;
    void Update()
    {
        if (PlayerPrefs.GetString("Language") == "ENGLISH")
        {
            Texted1.text = English;
        }
        if (PlayerPrefs.GetString("Language") == "CATALAN")
        {
            Texted1.text = Catalan;
        }
        if (PlayerPrefs.GetString("Language") == "SPANISH")
        {
            Texted1.text = Spanish;
        }
    }
}
