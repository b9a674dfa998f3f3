/*
 * Adds 1 to OfferPerMidHour about once per second of game time while this object stays active.
 */
using System.Collections;
using UnityEngine;

public class TimeSkipper : MonoBehaviour
{

    IEnumerator Start()
    {
        yield return new WaitForSeconds(1);
        PlayerPrefs.SetInt("OfferPerMidHour", PlayerPrefs.GetInt("OfferPerMidHour") + 1);
        StartCoroutine(Start());

    }

}
