/*
 * Clears invulnerability and the run score when the scene starts, so each run begins at zero.
 */
using UnityEngine;

public class StartScene : MonoBehaviour
{
    void Start()
    {
        PlayerPrefs.SetInt("EffectInvulnerable", 0);
        PlayerPrefs.SetInt("GamePointsBase", 0);
    }

    void Update()
    {
        
    }
}
