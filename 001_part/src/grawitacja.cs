using UnityEngine;

public class grawitacja : MonoBehaviour
{
    // Use this for initialization
    public float gravityMultiplier = 1;
    public virtual void Start ()
    {
    }
	
    // Update is called once per frame
    public virtual void Update ()
    {
        // Extra acceleration each frame, on top of any built-in Rigidbody gravity.
        GetComponent<Rigidbody>().AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
    }
}
