using UnityEngine;

[System.Serializable]
public class ColiderSzklo : MonoBehaviour
{
    // Use this for initialization
    public virtual void Start()
    {
        // Turned into a trigger at start, so it reports overlaps but never blocks.
        GetComponent<Collider>().isTrigger = true;
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
