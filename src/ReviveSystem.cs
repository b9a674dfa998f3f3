/*
 * Shows the result screen: on Start it records a new best score, and every frame it keeps a
 * localized points label up to date; Use brings the player back if a revive item is left,
 * otherwise it shows Error.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviveSystem : MonoBehaviour
{
    public GameObject Player;
    public GameObject Error;

    public Text Points;
    public Text Record;

    private void Start()
    {
        // Both tests together mean strictly greater: a score of 12 over a record of 10 is a new
        // record, but 10 against 10 is not.
        if(PlayerPrefs.GetInt("GamePointsBase") >= PlayerPrefs.GetInt("InfiniteRecord") && PlayerPrefs.GetInt("GamePointsBase") != PlayerPrefs.GetInt("InfiniteRecord"))
        {
            // The record is saved even when Language matches none of the three strings; only the
            // label is then left unchanged.
            if(PlayerPrefs.GetString("Language") == "ENGLISH")
            {
                Record.text = "NEW RECORD!";
            }
            if(PlayerPrefs.GetString("Language") == "CATALAN")
            {
                Record.text = "NOU RÈCORD!";
            }
            if(PlayerPrefs.GetString("Language") == "SPANISH")
            {
                Record.text = "¡NUEVO RÉCORD!";
            }
            PlayerPrefs.SetInt("InfiniteRecord", PlayerPrefs.GetInt("GamePointsBase"));
        }
    }

    private void Update()
    {
        if (PlayerPrefs.GetString("Language") == "ENGLISH")
        {
            Points.text = "+ " + PlayerPrefs.GetInt("GamePointsBase").ToString() + " points";
        }
        if (PlayerPrefs.GetString("Language") == "CATALAN")
        {
            Points.text = "+ " + PlayerPrefs.GetInt("GamePointsBase").ToString() + " punts";
        }
        if (PlayerPrefs.GetString("Language") == "SPANISH")
        {
            Points.text = "+ " + PlayerPrefs.GetInt("GamePointsBase").ToString() + " puntos";
        }
    }

    public void Use()
    {
        // Only checks the count here; ReLive in the player script takes one item away.
        if (PlayerPrefs.GetInt("ReviveOBJ") >= 1)
        {
            Player.SetActive(true);
        }
        else{
            Error.SetActive(true);
        }
    }
}
