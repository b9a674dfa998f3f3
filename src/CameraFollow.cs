/*
 * Each frame, copies the player's y onto this object, keeping its own x and z.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public GameObject Player;
 
    void Update()
    {
        transform.position = new Vector3(transform.position.x,Player.transform.position.y,transform.position.z);
    }
}
