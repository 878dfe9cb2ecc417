/*
 * Pickup that spawns the prefab loaded in Start at its own position and rotation, then hides
 * itself.
 */
using UnityEngine;

[System.Serializable]
public class pickJetPack : MonoBehaviour {
    public GameObject JetPuckObj;

    // Use this for initialization
    public virtual void Start() {
        JetPuckObj = (GameObject)Resources.Load("JetPuck/JetPuck", typeof(GameObject));

    }

    // Update is called once per frame
    public virtual void Update() {

    }
    public virtual void OnTriggerEnter(Collider other)
    {
        
        // Spawning happens only for colliders on layer 13 and only while Org.Dopalacz is false.
        if (other.gameObject.layer == 13)
        {
            if (Org.Dopalacz == false)
            {
                Instantiate(JetPuckObj, transform.position, transform.rotation);
                gameObject.SetActive(false);
            }
        }
    }
}
