/*
 * Straight-flying bullet that moves along its local x axis for lifeTime seconds and then destroys
 * itself. On contact it tells enemies they were hit, replaces a glass pane with its broken
 * version, or stops at a wall.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Pocisk : MonoBehaviour
{
	public  float lifeTime;
	public  float speed;
	public Transform trans;
	public GameObject PSzyba;
 public Pocisk()
	{
		lifeTime = 1f;
		speed =20f;
	}
 public virtual IEnumerator  Start ()
{
trans = gameObject.transform;
yield return new WaitForSeconds (lifeTime);
Destroy (gameObject);
}
 public virtual void  Update ()
{
	trans.Translate(speed * Time.deltaTime, 0, 0);
}
 public virtual void  OnTriggerEnter ( Collider  other  )
{
if(other.gameObject.tag == "Enemy"){
other.gameObject.SendMessage("Dostalem");			
	Destroy(gameObject);	
	}
	else if(other.gameObject.tag == "Szyba"){
		// Destroy takes effect only after the current frame, so the pane's position and rotation
		// can still be read below.
		Destroy(other.gameObject);
		Vector3 pos = other.gameObject.transform.position;
		Quaternion rot = other.gameObject.transform.rotation;
		Instantiate(PSzyba,pos,rot);
		Destroy(gameObject);		
	}
	else if(other.gameObject.tag == "Sciana"){
		Destroy(gameObject);				
	}
}
}
