/*
 * Spins the object each frame by its per-axis speeds in degrees per second, 90 about X by default.
 */
using UnityEngine;

[System.Serializable]
public class rotateThis : MonoBehaviour
{
    public float rotationSpeedX;
    public float rotationSpeedY;
    public float rotationSpeedZ;

    public Vector3 rotationVector;

    public rotateThis()
    {
        rotationSpeedX = 90f;
        rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // Update builds a fresh vector from the three speed fields, so changing rotationVector
        // does not change the spin.
        transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
    }
}
