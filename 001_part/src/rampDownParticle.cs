using UnityEngine;

[System.Serializable]
public class rampDownParticle : MonoBehaviour
{
    public float delayTime;
    public float delayPlusTime;
    public float rampDownTime;
    public float origMinEmission;
    public float origMaxEmission;

    public rampDownParticle()
    {
        // Holds settings only; this class never reads them. Ramp-down defaults to one second.
        rampDownTime = 1f;
    }

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
