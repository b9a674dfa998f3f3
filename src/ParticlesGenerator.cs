/*
 * Every TimeCount seconds, if ParticleEQ is C1, places p1 four units above the player and spawns a
 * copy of it; Start then restarts itself as a coroutine to repeat.
 */
using System.Collections;
using UnityEngine;

public class ParticlesGenerator : MonoBehaviour
{
    public GameObject Player;
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;
    public float TimeCount;

    IEnumerator Start ()
    {
        yield return new WaitForSeconds(TimeCount);
        if (PlayerPrefs.GetString("ParticleEQ") == "C1")
        {
            p1.transform.position = new Vector3(Player.transform.position.x,Player.transform.position.y + 4,Player.transform.position.z);
            Instantiate(p1);
        }

        StartCoroutine(Start());
    }
}
