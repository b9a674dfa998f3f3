/*
 * Activates the skin object that matches the saved "SkinEQ" string when the scene starts.
 */
using UnityEngine;

public class SkinLoader : MonoBehaviour
{
    public GameObject Deafult;
    public GameObject s1;
    public GameObject s2;
    public GameObject s3;
    public GameObject s4;
    public GameObject s5;
    public GameObject s6;
    public GameObject s7;
    public GameObject s8;
    public GameObject s9;
    public GameObject s10;

    void Start()
    {
        // Each string maps to one object: "DEAFULT" to Deafult, and "A1" to s1 through "A10" to
        // s10. The comparisons are exact and case-sensitive, so "A1" does not also match "A10". A
        // value that matches none of them leaves every skin object as it was in the scene, and
        // nothing here deactivates the others.
        if(PlayerPrefs.GetString("SkinEQ") == "DEAFULT")
        {
            Deafult.SetActive(true);
        }
        if (PlayerPrefs.GetString("SkinEQ") == "A1")
        {
            s1.SetActive(true);
        }
        if (PlayerPrefs.GetString("SkinEQ") == "A2")
        {
            s2.SetActive(true);
        }
        if (PlayerPrefs.GetString("SkinEQ") == "A3")
        {
            s3.SetActive(true);
        }
        if (PlayerPrefs.GetString("SkinEQ") == "A4")
        {
            s4.SetActive(true);
        }
        if (PlayerPrefs.GetString("SkinEQ") == "A5")
        {
            s5.SetActive(true);
        }
        if (PlayerPrefs.GetString("SkinEQ") == "A6")
        {
            s6.SetActive(true);
        }
        if (PlayerPrefs.GetString("SkinEQ") == "A7")
        {
            s7.SetActive(true);
        }
        if (PlayerPrefs.GetString("SkinEQ") == "A8")
        {
            s8.SetActive(true);
        }
        if (PlayerPrefs.GetString("SkinEQ") == "A9")
        {
            s9.SetActive(true);
        }
        if (PlayerPrefs.GetString("SkinEQ") == "A10")
        {
            s10.SetActive(true);
        }
    }
}
