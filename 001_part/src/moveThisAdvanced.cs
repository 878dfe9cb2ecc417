/*
 * Moves the object every frame by a per-axis velocity in its own local space, which a constant
 * force accelerates and dampening scales, plus a separate world-space fall driven by gravity.
 * Start adds a random offset to each force and speed, and Update first snaps tiny speeds to zero,
 * then applies force, dampening, the local move and finally the gravity move.
 */
using UnityEngine;
[System.Serializable]
public class moveThisAdvanced : MonoBehaviour
{

    public float translationSpeedX;
    public float translationSpeedY;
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
    
    public float gravity;
    public float dampening;
    private float dampeningTargetAtNextSecond;
    /// <summary>
    /// Never reset, so the Lerp weight below reaches 1 after one second of total run time and stays
    /// there.
    /// </summary>
    private float dampeningTime = 0;

    public float speedTreshold;

    private float gravityAdd =0; 

    public moveThisAdvanced()
    {
        translationSpeedY = 1f;
        gravity = -10f;
        dampening = 1f;
        speedTreshold = 0.001f;
    }


    // Use this for initialization
    public virtual void Start()
    {
        
        

            // Random.value lies in [0, 1], so each offset lies in [-Rnd/2, Rnd/2]; forceXRnd 2
            // gives an offset between -1 and 1.
            forceX += Random.value * forceXRnd - forceXRnd / 2;
            forceY += Random.value * forceYRnd - forceYRnd / 2;
            forceZ += Random.value * forceZRnd - forceZRnd / 2;

            translationSpeedX += translationSpeedXRnd * Random.value - translationSpeedXRnd / 2;
            translationSpeedY += translationSpeedYRnd * Random.value - translationSpeedYRnd / 2;
            translationSpeedZ += translationSpeedZRnd * Random.value - translationSpeedZRnd / 2;
        

    }

    public virtual void Update()
    {
         // Snapping happens before force is added, so a nonzero force still restarts motion on
         // that axis in the same frame.
         if (Mathf.Abs(translationSpeedX) < speedTreshold)
            {
                translationSpeedX = 0;
            }
            if (Mathf.Abs(translationSpeedY) < speedTreshold)
            {
                translationSpeedY = 0;
            }
            if (Mathf.Abs(translationSpeedZ) < speedTreshold)
            {
                translationSpeedZ = 0;
            }
        


        translationSpeedX += Time.deltaTime * forceX;
        translationSpeedY += Time.deltaTime * forceY;
        translationSpeedZ += Time.deltaTime * forceZ;


        dampeningTime += Time.deltaTime;
        // With dampening 0.9 and dampeningTime 0.5 the speed becomes speed * 0.95; from one second
        // on, it is multiplied by the full 0.9 each frame.
        dampeningTargetAtNextSecond = translationSpeedX * dampening;
        translationSpeedX = Mathf.Lerp(translationSpeedX, dampeningTargetAtNextSecond, dampeningTime);
        
        dampeningTargetAtNextSecond = translationSpeedY * dampening;
        translationSpeedY = Mathf.Lerp(translationSpeedY, dampeningTargetAtNextSecond, dampeningTime);

        dampeningTargetAtNextSecond = translationSpeedZ * dampening;
        translationSpeedZ = Mathf.Lerp(translationSpeedZ, dampeningTargetAtNextSecond, dampeningTime);



        // Translate without a space argument moves along the object's local axes.
        transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);




        // gravityAdd is an accumulated fall speed, undamped: with the default -10 it reaches -10
        // units per second after one second.
        gravityAdd += gravity*Time.deltaTime;

        transform.Translate(new Vector3(0, gravityAdd, 0) * Time.deltaTime, Space.World);
    }

    
}
