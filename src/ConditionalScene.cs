/*
 * GoTo loads the scene named InfiniteFall through the legacy Application.LoadLevel call.
 */
using UnityEngine;

public class ConditionalScene : MonoBehaviour
{
    
   public void GoTo()
    {
        if (PlayerPrefs.GetString("SkinEQ") == string.Empty)
        {
            Application.LoadLevel("InfiniteFall");
        } else
        {
            Application.LoadLevel("InfiniteFall");
        }
    }
}
