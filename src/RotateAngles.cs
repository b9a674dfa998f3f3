/*
 * Spins the object by the given degrees every frame, so its speed follows the frame rate.
 */
using UnityEngine;

public class RotateAngles : MonoBehaviour
{
    public float AngleX;
    public float AngleY;
    public float AngleZ;

    private void Update()
    {
        transform.Rotate(AngleX, AngleY, AngleZ);
    }
}
