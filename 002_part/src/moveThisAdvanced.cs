/*
 * Moves this object along its local axes at a velocity that is randomized once in Start, pushed by
 * constant forces, scaled by dampening and zeroed below speedTreshold. Accumulated gravity
 * separately pulls it along world y.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class moveThisAdvanced : MonoBehaviour
{
    public float translationSpeedX;
    public float translationSpeedY = 1;
    public float translationSpeedZ;
    public float translationSpeedXRnd;
    public float translationSpeedYRnd;
    public float translationSpeedZRnd;
    public float forceX;
    public float forceY;
    public float forceZ;
    public float forceXRnd;
    public float forceYRnd;
    public float forceZRnd;
    public float gravity = -10;
    public float dampening = 1;
    private float dampeningTargetAtNextSecond;
    private float dampeningTime;
    public float speedTreshold = 0.001f;
    private float gravityAdd;

    public virtual void Start()
    {
        // Each value shifts by a uniform random amount in [-rnd/2, rnd/2]; for example, forceXRnd
        // 4 moves forceX by between -2 and +2.
        forceX += ((UnityEngine.Random.value * forceXRnd) - forceXRnd / 2);
        forceY += ((UnityEngine.Random.value * forceYRnd) - forceYRnd / 2);
        forceZ += ((UnityEngine.Random.value * forceZRnd) - forceZRnd / 2);
        translationSpeedX += translationSpeedXRnd * UnityEngine.Random.value - translationSpeedXRnd / 2;
        translationSpeedY += translationSpeedYRnd * UnityEngine.Random.value - translationSpeedYRnd / 2;
        translationSpeedZ += translationSpeedZRnd * UnityEngine.Random.value - translationSpeedZRnd / 2;
    }

    public virtual void Update()
    {
        // Speeds below the threshold snap to zero before this frame's force is added.
        if ((Mathf.Abs(translationSpeedX) < speedTreshold))
        {
            translationSpeedX = 0;
        }
        if ((Mathf.Abs(translationSpeedY) < speedTreshold))
        {
            translationSpeedY = 0;
        }
        if ((Mathf.Abs(translationSpeedZ) < speedTreshold))
        {
            translationSpeedZ = 0;
        }
        translationSpeedX += Time.deltaTime * forceX;
        translationSpeedY += Time.deltaTime * forceY;
        translationSpeedZ += Time.deltaTime * forceZ;
        // dampeningTime only grows, so the Lerp factor reaches 1 after one second. From then on,
        // each frame multiplies the speed by dampening in full: 0.9 takes 10% off per frame, while
        // 1 leaves it unchanged.
        dampeningTime += Time.deltaTime;
        dampeningTargetAtNextSecond = translationSpeedX * dampening;
        translationSpeedX = Mathf.Lerp(translationSpeedX, dampeningTargetAtNextSecond, dampeningTime);
        dampeningTargetAtNextSecond = translationSpeedY * dampening;
        translationSpeedY = Mathf.Lerp(translationSpeedY, dampeningTargetAtNextSecond, dampeningTime);
        dampeningTargetAtNextSecond = translationSpeedZ * dampening;
        translationSpeedZ = Mathf.Lerp(translationSpeedZ, dampeningTargetAtNextSecond, dampeningTime);
        transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
        // gravityAdd is a fall speed that grows by gravity every second (-10 by default) and is
        // never reset; it is applied in world space, apart from the local velocity.
        gravityAdd += gravity * Time.deltaTime;
        transform.Translate(new Vector3((float)0, gravityAdd, (float)0) * Time.deltaTime, Space.World);
    }

    public virtual void Main()
    {
    }
}
