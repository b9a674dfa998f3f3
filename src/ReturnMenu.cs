/*
 * Adds the run's score to the saved Money total, and each call adds it again.
 */
using UnityEngine;

public class ReturnMenu : MonoBehaviour
{
    public void ReturnMenuS()
    {
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("GamePointsBase") + PlayerPrefs.GetInt("Money"));
    }
}
