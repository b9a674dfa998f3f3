/*
 * Shows one of up to ten offer objects and a countdown to the next change. OfferPerMidHour counts
 * elapsed seconds, and TimeSkipper adds 1 to it each second. Update turns the count into minutes
 * left. Once the count reaches 1800, Randomize picks a new offer different from the last, clears
 * all ten objects and resets the count. Until then, Select re-shows the offer saved in
 * LastRandomOffer.
 */
using UnityEngine;
using UnityEngine.UI;

public class OfferGPUandCPU : MonoBehaviour
{
    private int Next;
    private int Offer;
    public GameObject o1;
    public GameObject o2;
    public GameObject o3;
    public GameObject o4;
    public GameObject o5;
    public GameObject o6;
    public GameObject o7;
    public GameObject o8;
    public GameObject o9;
    public GameObject o10;
    public Text NextIn;
    void Update ()
    {
        Next = 1800 - PlayerPrefs.GetInt("OfferPerMidHour");
        // Integer division rounds down: a count of 1000 gives (1800 - 1000) / 60 = 13 minutes, and
        // a count of 1741 or more shows 0.
        Next = Next / 60;

        if (PlayerPrefs.GetString("Language") == "ENGLISH")
        {
            NextIn.text = "Next offer in " + Next.ToString() + " minutes";
           
        }
        if (PlayerPrefs.GetString("Language") == "CATALAN")
        {
            NextIn.text = "Següent oferta en " + Next.ToString() + " minuts";
        }
        if (PlayerPrefs.GetString("Language") == "SPANISH")
        {
            NextIn.text = "Siguiente oferta en " + Next.ToString() + " minutos";
        }
        if (PlayerPrefs.GetInt("OfferPerMidHour") >= 1800)
        {
            Randomize();

        } else
        {
            Offer = PlayerPrefs.GetInt("LastRandomOffer");
            Select();
        }
    }
    void Randomize ()
    {
        if (PlayerPrefs.GetInt("VIP") == 1)
        {
            // VIP players draw from offers 1 to 10 and others from 1 to 4, since the upper bound
            // is exclusive.
            Offer = UnityEngine.Random.Range(1, 11);

        } else
        {
            Offer = UnityEngine.Random.Range(1, 5);

        }
        
        // A repeat of the last offer draws again through recursion, while a stored offer of 0
        // accepts any draw.
        if (Offer != PlayerPrefs.GetInt("LastRandomOffer"))
        {
            PlayerPrefs.SetInt("OfferPerMidHour",0);
            o1.SetActive(false);
            o2.SetActive(false);
            o3.SetActive(false);
            o4.SetActive(false);
            o5.SetActive(false);
            o6.SetActive(false);
            o7.SetActive(false);
            o8.SetActive(false);
            o9.SetActive(false);
            o10.SetActive(false);
            Select();

        } else
        {
            Randomize();
        }
    }
    void Select ()
    {
        // Saves the shown offer, so it survives scene reloads until the next 1800-second mark.
        PlayerPrefs.SetInt("LastRandomOffer", Offer);
        if (Offer == 1)
        {
            o1.SetActive(true);

        }
        if (Offer == 2)
        {
            o2.SetActive(true);

        }
        if (Offer == 3)
        {
            o3.SetActive(true);

        }
        if (Offer == 4)
        {
            o4.SetActive(true);

        }
        if (Offer == 5)
        {
            o5.SetActive(true);

        }
        if (Offer == 6)
        {
            o6.SetActive(true);

        }
        if (Offer == 7)
        {
            o7.SetActive(true);

        }
        if (Offer == 8)
        {
            o8.SetActive(true);

        }
        if (Offer == 9)
        {
            o9.SetActive(true);

        }
        if (Offer == 10)
        {
            o10.SetActive(true);

        }
    }
}
