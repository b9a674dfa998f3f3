/*
 * Shows AD on the first Start in a month other than the stored one, then stores the current month.
 */
using UnityEngine;

public class VIPAdGenerator : MonoBehaviour
{
    public GameObject AD;

    private void Start()
    {
        if(PlayerPrefs.GetString("ADVIPLast") != System.DateTime.Now.ToString("MM"))
        {
            AD.SetActive(true);
            PlayerPrefs.SetString("ADVIPLast", System.DateTime.Now.ToString("MM"));
        }
    }
}
