/*
 * The first time an object tagged Player enters this trigger, adds 1 to GamePointsBase. From then
 * on it moves Boss up 0.02 and forward 0.1 in z each frame and destroys Boss 25 seconds later.
 */
using System.Collections;
using UnityEngine;

public class NextSystem : MonoBehaviour
{
    private int Randoms;
    /// <summary>
    /// Set once, so later entries neither score again nor restart the timer.
    /// </summary>
    private bool used;
    public GameObject Boss;
    void OnTriggerEnter(Collider other)
    {

        if (other.CompareTag("Player"))
        {
            if (used == false)
            {
                PlayerPrefs.SetInt("GamePointsBase",PlayerPrefs.GetInt("GamePointsBase") + 1);
                used = true;
                StartCoroutine(Count());
            }
        }
    }
    IEnumerator Count ()
    {
        yield return new WaitForSeconds(25);
        Destroy(Boss.gameObject);
    }

    void Update ()
    {
        if (used == true)
        {

            Boss.transform.position = new Vector3(Boss.transform.position.x, Boss.transform.position.y + 0.02f, Boss.transform.position.z + 0.1f);
        }
    }
   
}
