using UnityEngine;

[System.Serializable]
public class destroyThisTimed : MonoBehaviour
{
    public float destroyTime;

    public destroyThisTimed()
    {
        destroyTime = 5f;
    }

    // Use this for initialization
    public virtual void Start()
    {
        // Scheduled once at Start; later changes to destroyTime have no effect.
        Destroy(gameObject, destroyTime);
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
}
