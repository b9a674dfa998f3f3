/*
 * Spawns an endless column of random pieces below the start point. Start sets the first height and
 * launches Spawn. Spawn picks one of the 29 source objects and places a copy at x 0, z 0 and the
 * current height. It then waits 0.2 seconds, lowers the height by 5 and starts itself again.
 * Pieces therefore appear at y -5, -10, -15 and so on, about five per second of game time.
 */
using System.Collections;
using UnityEngine;

public class LapseGenerator : MonoBehaviour
{
    /// <summary>
    /// Height for the next piece, which falls by 5 after each spawn.
    /// </summary>
    private int SpawnY;
    /// <summary>
    /// Number of the piece chosen for the current spawn, from 1 to 29.
    /// </summary>
    private int Piece;
    /// <summary>
    /// Source objects for pieces 1 to 29, matched to Piece by their number; each must be assigned,
    /// because whichever is picked is dereferenced directly.
    /// </summary>
    public GameObject s1;
    public GameObject s2;
    public GameObject s3;
    public GameObject s4;
    public GameObject s5;
    public GameObject s6;
    public GameObject s7;
    public GameObject s8;
    public GameObject s9;
    public GameObject s10;
    public GameObject s11;
    public GameObject s12;
    public GameObject s13;
    public GameObject s14;
    public GameObject s15;
    public GameObject s16;
    public GameObject s17;
    public GameObject s18;
    public GameObject s19;
    public GameObject s20;
    public GameObject s21;
    public GameObject s22;
    public GameObject s23;
    public GameObject s24;
    public GameObject s25;
    public GameObject s26;
    public GameObject s27;
    public GameObject s28;
    public GameObject s29;

    private void Start()
    {
        // The first piece goes 5 units below the origin.
        SpawnY = -5;
        StartCoroutine(Spawn());
    }

    /// <summary>
    /// Each run spawns exactly one piece and ends right after starting the next, so only one Spawn
    /// waits at a time.
    /// </summary>
    IEnumerator Spawn ()
    {
        // The integer overload excludes the upper bound, so Piece is 1 to 29 and every draw
        // matches exactly one branch below.
        Piece = UnityEngine.Random.Range(1,30);
        if (Piece == 1)
        {
            // The source is moved first because a one-argument Instantiate gives the copy the
            // source's own position, so the clone lands at (0, SpawnY, 0); every branch follows
            // the same pattern.
            s1.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s1);
        }
        if (Piece == 2)
        {
            s2.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s2);
        }
        if (Piece == 3)
        {
            s3.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s3);
        }
        if (Piece == 4)
        {
            s4.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s4);
        }
        if (Piece == 5)
        {
            s5.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s5);
        }
        if (Piece == 6)
        {
            s6.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s6);
        }
        if (Piece == 7)
        {
            s7.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s7);
        }
        if (Piece == 8)
        {
            s8.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s8);
        }
        if (Piece == 9)
        {
            s9.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s9);
        }
        if (Piece == 10)
        {
            s10.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s10);
        }
        if (Piece == 11)
        {
            s11.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s11);
        }
        if (Piece == 12)
        {
            s12.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s12);
        }
        if (Piece == 13)
        {
            s13.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s13);
        }
        if (Piece == 14)
        {
            s14.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s14);
        }
        if (Piece == 15)
        {
            s15.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s15);
        }
        if (Piece == 16)
        {
            s16.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s16);
        }
        if (Piece == 17)
        {
            s17.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s17);
        }
        if (Piece == 18)
        {
            s18.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s18);
        }
        if (Piece == 19)
        {
            s19.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s19);
        }
        if (Piece == 20)
        {
            s20.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s20);
        }
        if (Piece == 21)
        {
            s21.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s21);
        }
        if (Piece == 22)
        {
            s22.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s22);
        }
        if (Piece == 23)
        {
            s23.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s23);
        }
        if (Piece == 24)
        {
            s24.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s24);
        }
        if (Piece == 25)
        {
            s25.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s25);
        }
        if (Piece == 26)
        {
            s26.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s26);
        }
        if (Piece == 27)
        {
            s27.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s27);
        }
        if (Piece == 28)
        {
            s28.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s28);
        }
        if (Piece == 29)
        {
            s29.transform.position = new Vector3(0, SpawnY, 0);
            Instantiate(s29);
        }

        // This delay is in scaled time, so setting the time scale to zero also halts spawning.
        yield return new WaitForSeconds(0.2f);
        // For example, after the third spawn at -15 the next height is -20.
        SpawnY = SpawnY - 5;
        // Restarting the coroutine keeps the spawn, wait and lower cycle going until this object
        // is deactivated or destroyed.
        StartCoroutine(Spawn());
    }
}
