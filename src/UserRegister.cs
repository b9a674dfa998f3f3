/*
 * Render sets English as the language and records that the first start has happened.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserRegister : MonoBehaviour
{
    public void Render() //DEFAULT LANG
    {
        PlayerPrefs.SetString("Language", "ENGLISH");
        PlayerPrefs.SetInt("AlreadyStarted", 1);
    }
}
