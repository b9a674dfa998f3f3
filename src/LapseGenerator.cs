using System.Collections;
using UnityEngine;

/// <summary>
/// Every 0.2 seconds, spawns one of 29 random pieces 5 units below the last one, starting at y =
/// -5, with no end.
/// </summary>
public class LapseGenerator : MonoBehaviour
{
    private int Number;
    private int Randoms;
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
        Number = -5;
        StartCoroutine(Started());
    }

    IEnumerator Started ()
    {
        // The upper bound of Range is exclusive, so this gives 1 to 29, one value for each piece
        // field.
        Randoms = UnityEngine.Random.Range(1,30);
        if (Randoms == 1)
        {
            // Moves the prefab or source object itself before cloning it, so the copy is created
            // at that position and the source keeps the last spawn position.
            s1.transform.position = new Vector3(0, Number, 0);
            Instantiate(s1);
        }
        if (Randoms == 2)
        {
            s2.transform.position = new Vector3(0, Number, 0);
            Instantiate(s2);
        }
        if (Randoms == 3)
        {
            s3.transform.position = new Vector3(0, Number, 0);
            Instantiate(s3);
        }
        if (Randoms == 4)
        {
            s4.transform.position = new Vector3(0, Number, 0);
            Instantiate(s4);
        }
        if (Randoms == 5)
        {
            s5.transform.position = new Vector3(0, Number, 0);
            Instantiate(s5);
        }
        if (Randoms == 6)
        {
            s6.transform.position = new Vector3(0, Number, 0);
            Instantiate(s6);
        }
        if (Randoms == 7)
        {
            s7.transform.position = new Vector3(0, Number, 0);
            Instantiate(s7);
        }
        if (Randoms == 8)
        {
            s8.transform.position = new Vector3(0, Number, 0);
            Instantiate(s8);
        }
        if (Randoms == 9)
        {
            s9.transform.position = new Vector3(0, Number, 0);
            Instantiate(s9);
        }
        if (Randoms == 10)
        {
            s10.transform.position = new Vector3(0, Number, 0);
            Instantiate(s10);
        }
        if (Randoms == 11)
        {
            s11.transform.position = new Vector3(0, Number, 0);
            Instantiate(s11);
        }
        if (Randoms == 12)
        {
            s12.transform.position = new Vector3(0, Number, 0);
            Instantiate(s12);
        }
        if (Randoms == 13)
        {
            s13.transform.position = new Vector3(0, Number, 0);
            Instantiate(s13);
        }
        if (Randoms == 14)
        {
            s14.transform.position = new Vector3(0, Number, 0);
            Instantiate(s14);
        }
        if (Randoms == 15)
        {
            s15.transform.position = new Vector3(0, Number, 0);
            Instantiate(s15);
        }
        if (Randoms == 16)
        {
            s16.transform.position = new Vector3(0, Number, 0);
            Instantiate(s16);
        }
        if (Randoms == 17)
        {
            s17.transform.position = new Vector3(0, Number, 0);
            Instantiate(s17);
        }
        if (Randoms == 18)
        {
            s18.transform.position = new Vector3(0, Number, 0);
            Instantiate(s18);
        }
        if (Randoms == 19)
        {
            s19.transform.position = new Vector3(0, Number, 0);
            Instantiate(s19);
        }
        if (Randoms == 20)
        {
            s20.transform.position = new Vector3(0, Number, 0);
            Instantiate(s20);
        }
        if (Randoms == 21)
        {
            s21.transform.position = new Vector3(0, Number, 0);
            Instantiate(s21);
        }
        if (Randoms == 22)
        {
            s22.transform.position = new Vector3(0, Number, 0);
            Instantiate(s22);
        }
        if (Randoms == 23)
        {
            s23.transform.position = new Vector3(0, Number, 0);
            Instantiate(s23);
        }
        if (Randoms == 24)
        {
            s24.transform.position = new Vector3(0, Number, 0);
            Instantiate(s24);
        }
        if (Randoms == 25)
        {
            s25.transform.position = new Vector3(0, Number, 0);
            Instantiate(s25);
        }
        if (Randoms == 26)
        {
            s26.transform.position = new Vector3(0, Number, 0);
            Instantiate(s26);
        }
        if (Randoms == 27)
        {
            s27.transform.position = new Vector3(0, Number, 0);
            Instantiate(s27);
        }
        if (Randoms == 28)
        {
            s28.transform.position = new Vector3(0, Number, 0);
            Instantiate(s28);
        }
        if (Randoms == 29)
        {
            s29.transform.position = new Vector3(0, Number, 0);
            Instantiate(s29);
        }

        yield return new WaitForSeconds(0.2f);
        // The third piece spawns at y = -15. The coroutine never stops, so pieces keep piling up
        // for as long as the scene runs.
        Number = Number - 5;
        StartCoroutine(Started());
    }
}
