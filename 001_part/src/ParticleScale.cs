using UnityEngine;

[System.Serializable]
public class ParticleScale : MonoBehaviour
{
    /// <summary>
    /// Holds a setting only; nothing in this class reads it.
    /// </summary>
    public float particleScale;

    public ParticleScale()
    {
        particleScale = 1f;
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
