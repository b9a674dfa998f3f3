/*
 * On start, grants a once-per-day reward keyed by today's date in the current culture's short
 * format: VIP players get 200 Money and 2 ReviveOBJ, and others get 50 Money. Each day's date is
 * appended in brackets to RegardCollect, so a second start on the same day only logs.
 */
using UnityEngine;

public class PeriodicRegard : MonoBehaviour
{
    void Start()
    {
        if (PlayerPrefs.GetString("RegardCollect").Contains("[" + System.DateTime.Now.ToShortDateString() + "]"))
        {
            Debug.Log("Already collected");
        } else
        {
            if (PlayerPrefs.GetInt("VIP") == 1)
            {
                PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") + 200);
                PlayerPrefs.SetInt("ReviveOBJ",PlayerPrefs.GetInt("ReviveOBJ") + 2);
            } else
            {
                PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 50);
            }
            PlayerPrefs.SetString("RegardCollect", PlayerPrefs.GetString("RegardCollect") + "[" + System.DateTime.Now.ToShortDateString() + "]");
            Debug.Log("Collected regard");
        }
        Debug.Log("Fecha " + System.DateTime.Now.ToShortDateString());
    }
   
}
