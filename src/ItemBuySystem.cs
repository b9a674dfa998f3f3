/*
 * Drives one shop entry for either a skin or a particle effect, chosen by isParticle. Update
 * redraws the player's balance and the entry's state from PlayerPrefs every frame, and Buy changes
 * that state. Ownership is kept as a string of bracketed IDs, InventoryOBJ for skins and
 * ParticleOBJ for particles, and the equipped item as SkinEQ or ParticleEQ. Buy on an unowned item
 * the player can afford deducts Price and appends the ID, and a later Buy on the now-owned item
 * equips it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemBuySystem : MonoBehaviour
{
    /// <summary>
    /// When true the entry uses the ParticleOBJ and ParticleEQ keys; when false it uses
    /// InventoryOBJ and SkinEQ.
    /// </summary>
    public bool isParticle;
    public int Price;
    /// <summary>
    /// Searched for in its bracketed form, so ID A1 is found in "[A1][B2]" but not in "[A12]".
    /// </summary>
    public string ProductID;
    public Text Show;
    public Text MoneyShow;
    void Start()
    {
    }
    void Update ()
    {
        // Each language test is separate, and a Language value other than the three leaves both
        // texts as they were.
        if (PlayerPrefs.GetString("Language") == "ENGLISH")
        {
            MoneyShow.text = "You have " + PlayerPrefs.GetInt("Money").ToString() + "pts";
        }
        if (PlayerPrefs.GetString("Language") == "CATALAN")
        {
            MoneyShow.text = "Tens " + PlayerPrefs.GetInt("Money").ToString() + "pts"; 
        }
        if (PlayerPrefs.GetString("Language") == "SPANISH")
        {
            MoneyShow.text = "Tienes " + PlayerPrefs.GetInt("Money").ToString() + "pts";
        }
        if (isParticle == false)
        {
            // Status is chosen in this order: owned and equipped, owned, priced at 1 or more, and
            // otherwise free.
            if (PlayerPrefs.GetString("InventoryOBJ").Contains("[" + ProductID + "]"))
            {
                
                    if (PlayerPrefs.GetString("SkinEQ") == ProductID)
                    {
                    if (PlayerPrefs.GetString("Language") == "ENGLISH")
                    {
                        Show.text = "Equiped";
                    }
                    if (PlayerPrefs.GetString("Language") == "CATALAN")
                    {
                        Show.text = "Equipat";
                    }
                    if (PlayerPrefs.GetString("Language") == "SPANISH")
                    {
                        Show.text = "Equipado";
                    }
                   
                }
                    else
                    {
                    if (PlayerPrefs.GetString("Language") == "ENGLISH")
                    {
                        Show.text = "Bought";
                    }
                    if (PlayerPrefs.GetString("Language") == "CATALAN")
                    {
                        Show.text = "Comprat";
                    }
                    if (PlayerPrefs.GetString("Language") == "SPANISH")
                    {
                        Show.text = "Comprado";
                    }
                }
                
               
            }
            else if (Price >= 1)
            {
                // A Price of 1 or more shows as, for example, "150pts" in every language, while 0
                // or less falls to the free label.
                Show.text = Price.ToString() + "pts";
            }
            else
            {
                if (PlayerPrefs.GetString("Language") == "ENGLISH")
                {
                    Show.text = "FREE";
                }
                if (PlayerPrefs.GetString("Language") == "CATALAN")
                {
                    Show.text = "GRATUÏT";
                }
                if (PlayerPrefs.GetString("Language") == "SPANISH")
                {
                    Show.text = "GRATUITO";
                }
            }
        } else
        {
            // Uses the same status logic as the skin branch, read from the particle keys.
            if (PlayerPrefs.GetString("ParticleOBJ").Contains("[" + ProductID + "]"))
            {

                if (PlayerPrefs.GetString("ParticleEQ") == ProductID)
                {
                    if (PlayerPrefs.GetString("Language") == "ENGLISH")
                    {
                        Show.text = "Equiped";
                    }
                    if (PlayerPrefs.GetString("Language") == "CATALAN")
                    {
                        Show.text = "Equipat";
                    }
                    if (PlayerPrefs.GetString("Language") == "SPANISH")
                    {
                        Show.text = "Equipado";
                    }
                }
                else
                {
                    if (PlayerPrefs.GetString("Language") == "ENGLISH")
                    {
                        Show.text = "Bought";
                    }
                    if (PlayerPrefs.GetString("Language") == "CATALAN")
                    {
                        Show.text = "Comprat";
                    }
                    if (PlayerPrefs.GetString("Language") == "SPANISH")
                    {
                        Show.text = "Comprado";
                    }
                }


            }
            else if (Price >= 1)
            {
                Show.text = Price.ToString() + "pts";
            }
            else
            {
                if (PlayerPrefs.GetString("Language") == "ENGLISH")
                {
                    Show.text = "FREE";
                }
                if (PlayerPrefs.GetString("Language") == "CATALAN")
                {
                    Show.text = "GRATUÏT";
                }
                if (PlayerPrefs.GetString("Language") == "SPANISH")
                {
                    Show.text = "GRATUITO";
                }
            }
        }
    }

    /// <summary>
    /// One call either equips an owned item or buys an unowned one, never both, so equipping a new
    /// purchase takes a second call.
    /// </summary>
    public void Buy ()
    {
        if (isParticle == false)
        {
            if (PlayerPrefs.GetString("InventoryOBJ").Contains("[" + ProductID + "]"))
            {
                 // Equipping replaces the previous equipped ID, and the skin and particle slots
                 // are separate keys.
                 PlayerPrefs.SetString("SkinEQ", ProductID);

            } else
            {
               

                // The test is inclusive: with 150 pts and a Price of 150 the purchase goes through
                // and leaves 0, and a Price of 0 passes with any balance of 0 or more.
                if (PlayerPrefs.GetInt("Money") >= Price && PlayerPrefs.GetString("InventoryOBJ").Contains("[" + ProductID + "]") == false)
                {
                    // The money is deducted before ownership is recorded. For example, Money 500
                    // and Price 150 give 350, and for ID B2 InventoryOBJ "[A1]" becomes
                    // "[A1][B2]".
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Price);
                    PlayerPrefs.SetString("InventoryOBJ", PlayerPrefs.GetString("InventoryOBJ") + "[" + ProductID + "]");


                }
                else
                {
                    // Reached only when the balance is below Price, and nothing is changed.
                    Debug.Log("Can't buy");
                }
            }
        } else
        {
            if (PlayerPrefs.GetString("ParticleOBJ").Contains("[" + ProductID + "]"))
            {
                PlayerPrefs.SetString("ParticleEQ", ProductID);

            }
            else
            {


                // Applies the same affordability rule as for skins, against the particle list.
                if (PlayerPrefs.GetInt("Money") >= Price && PlayerPrefs.GetString("ParticleOBJ").Contains("[" + ProductID + "]") == false)
                {
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Price);
                    PlayerPrefs.SetString("ParticleOBJ", PlayerPrefs.GetString("ParticleOBJ") + "[" + ProductID + "]");


                }
                else
                {
                    Debug.Log("Can't buy");
                }
            }
        }

    }
}
