using UnityEngine;

public class grawitacja : MonoBehaviour
{
    // Use this for initialization
    public float gravityMultiplier = 1;
    public virtual void Start ()
    {
    }
	
    public virtual void FixedUpdate ()
    {
        // Extra acceleration each physics step, on top of any built-in Rigidbody gravity.
        GetComponent<Rigidbody>().AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
    }
}
