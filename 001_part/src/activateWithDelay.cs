/*
 * Accumulates frame time and, once it passes delay (2 seconds by default), activates the target
 * and its children on every later frame.
 */
using UnityEngine;

[System.Serializable]
public class activateWithDelay : MonoBehaviour {
    public GameObject activateThis;
    public float delay; public activateWithDelay(){ delay =2f; }
    private float delayTime;

    public virtual void Update()
    {
        delayTime += Time.deltaTime;
        if (delayTime > delay)
        {
            activateThis.SetActiveRecursively(true);
        }
    }
}
