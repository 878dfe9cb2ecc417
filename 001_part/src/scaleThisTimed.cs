using UnityEngine;

[System.Serializable]
public class scaleThisTimed : MonoBehaviour
{
    /// <summary>
    /// Holds settings only; Update is empty and nothing here reads them.
    /// </summary>
    public float scale;
    public float delayBeforeBegin;
    public float scaleUpTime;
    public float remainScaled;
    public float scaleDownTime;

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
