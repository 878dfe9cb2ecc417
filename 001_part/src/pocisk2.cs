/*
 * Physics-driven bullet. A single impulse along its local x axis at Start launches it, and real
 * collisions hit enemies, replace glass with PSzyba, or leave a bomba at walls.
 */
using UnityEngine;
[System.Serializable]
public class pocisk2 : MonoBehaviour
{
	public  float speed;
	public GameObject bomba;
	public GameObject PSzyba;
 public pocisk2()
	{
		speed = 1f;
	}
 public virtual void Start()
{
	// speed is the size of the impulse, so the launch velocity also depends on the Rigidbody's
	// mass.
	GetComponent<Rigidbody>().AddRelativeForce(new Vector3(speed,0,0), ForceMode.Impulse);
}
 public virtual void Update ()
{
}
 public virtual void  OnCollisionEnter (Collision other)
{
	if(other.gameObject.tag == "Enemy"){
		other.gameObject.SendMessage("Dostalem");			
			Destroy(gameObject);
		
		}
	else if(other.gameObject.tag == "Szyba"){
		Destroy(other.gameObject);
		Instantiate(PSzyba,other.gameObject.transform.position,other.gameObject.transform.rotation);
		Destroy(gameObject);		
	}
	else if(other.gameObject.tag == "Sciana"){
		Instantiate(bomba,other.gameObject.transform.position,other.gameObject.transform.rotation);
		Destroy(gameObject);				
	}
}
}
