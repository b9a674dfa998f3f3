/*
 * Copies the inspector's VIP flag into the "VIP" PlayerPrefs key as 1 or 0 on Start.
 */
using UnityEngine;

public class VIPAllower : MonoBehaviour
{
    public bool VIP;

    private void Start()
    {
        if(VIP == true)
        {
            PlayerPrefs.SetInt("VIP", 1);
        }
        else
        {
            PlayerPrefs.SetInt("VIP", 0);
        }
    }
}
