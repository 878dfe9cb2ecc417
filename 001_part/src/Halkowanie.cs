using UnityEngine;

public class Halkowanie : MonoBehaviour {

    // Use this for initialization
    public virtual void Start () {
		
    }
	
    // Update is called once per frame
    public virtual void Update () {
		
    }
        
    public virtual void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.layer == 13 )
        {
            // Notifies the layer-13 object, then destroys itself, so it fires once.
            other.gameObject.SendMessage("HalkIn");
            Destroy(gameObject);
        }
    }
}
