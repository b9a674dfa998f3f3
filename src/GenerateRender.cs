/*
 * Each frame, places this object at x and z of zero, 200 units above the player.
 */
using UnityEngine;

public class GenerateRender : MonoBehaviour
{
    public GameObject Player;
   
    void Update()
    {
        transform.position = new Vector3(0,Player.transform.position.y + 200,0);
    }
}
