/*
 * Moves the object along its local axes at the set units per second, scaled by frame time; by
 * default only Y is nonzero, at 1 per second.
 */
using UnityEngine;

[System.Serializable]
public class moveThis : MonoBehaviour
{
    public float translationSpeedX;
    public float translationSpeedY;
    public float translationSpeedZ;

    public moveThis()
    {
        translationSpeedY = 1f;
    }

    // Update is called once per frame
    public virtual void Update()
    {
        transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
    }
}
