/*
 * Moves a Rigidbody player with sideways forces from arrow keys, on-screen buttons or the "Dir"
 * PlayerPrefs value, and makes it jump each time it enters a Ground or Die trigger. Score, jump
 * and death counts, revive items and invulnerability all live in PlayerPrefs, so other scripts
 * read and change them between frames. Touching Die without invulnerability hides the game UI,
 * shows Canva and deactivates the player, while ReLive grants three seconds of invulnerability.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerPhisics : MonoBehaviour
{
    private bool onGround;
    public GameObject Canva;
    public GameObject OnGame;
    public Rigidbody rb;
    public float thrust;

    public UnityEngine.UI.Text Data;

    void Start()
    {
        OnGame.SetActive(true);
        PlayerPrefs.SetInt("Dir", 0);
        rb = GetComponent<Rigidbody>();
    }

    /// <summary>
    /// One-off push of thrust/2.5, stronger than the per-frame thrust/9 of a held key; with thrust
    /// 900 that is 360 against 100.
    /// </summary>
    public void LeftIssue()
    {
        rb.AddForce(transform.right * (thrust / 2.5f) * -1);
    }
    public void RightIssue()
    {
        rb.AddForce(transform.right * (thrust / 2.5f));
    }


    private void Update()
    {
        Data.text = "SCORE: " + PlayerPrefs.GetInt("GamePointsBase").ToString();

        // Wraps the player back to the centre once it passes x ±4.6, so an x of 4.7 becomes 0
        // while y and z stay the same.
        if(transform.position.x >= 4.6f || transform.position.x <= -4.6f)
        {
            transform.position = new Vector3(0f, transform.position.y, transform.position.z);
        }

        // "Dir" 1 means right and 2 means left; it is reset to 0 after use, so each request pushes
        // for only one frame.
        if (Input.GetKey(KeyCode.RightArrow) || PlayerPrefs.GetInt("Dir") == 1)
        {
            rb.AddForce(transform.right * (thrust / 9f));
            PlayerPrefs.SetInt("Dir", 0);
        }
        if (Input.GetKey(KeyCode.LeftArrow) || PlayerPrefs.GetInt("Dir") == 2)
        {
            rb.AddForce(transform.right * (thrust / 9f) * -1);
            PlayerPrefs.SetInt("Dir", 0);
        }

        // The jump force and the StatJumped count are applied once per landing: onGround is cleared
        // here, so staying in the trigger for more frames neither jumps nor counts again.
        if (onGround)
        {
            rb.AddForce(transform.up * thrust);
            PlayerPrefs.SetInt("StatJumped", PlayerPrefs.GetInt("StatJumped") + 1);
            onGround = false;
        }

        Debug.Log("TEST: " + onGround);
    }

    public void ReLive()
    {
        PlayerPrefs.SetInt("ReviveOBJ", PlayerPrefs.GetInt("ReviveOBJ") - 1);
        PlayerPrefs.SetInt("EffectInvulnerable", 1);
        StartCoroutine(CountVuln());
    }
    IEnumerator CountVuln()
    {
        OnGame.SetActive(true);
        Canva.SetActive(false);
        yield return new WaitForSeconds(3f);
        PlayerPrefs.SetInt("EffectInvulnerable", 0);
    }



    private void OnTriggerEnter(Collider other)
    {
        // Die also counts as ground, so an invulnerable player bounces off it instead of dying.
        if(other.CompareTag("Ground") || other.CompareTag("Die"))
        {
            onGround = true;
        }
        if (other.CompareTag("Die"))
        {
            if(PlayerPrefs.GetInt("EffectInvulnerable") == 0)
            {
                PlayerPrefs.SetInt("StatDied", PlayerPrefs.GetInt("StatDied") + 1);
                OnGame.SetActive(false);
                Canva.SetActive(true);
                this.gameObject.SetActive(false);
            }               
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Ground") || other.CompareTag("Die"))
        {
            onGround = false;
        }
    }
}
