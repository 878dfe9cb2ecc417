/*
 * Pushes layer 19 rigidbodies that enter its trigger with explosion force moc. Once start is set,
 * it switches its own object off 0.1 seconds later and resets moc to 500.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombCos : MonoBehaviour
{
	public float moc = 500f;
	public float Wys = 2f;
	public float spher = 3;
	public bool start;
	public bool blok;

	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		StartCoroutine(Move());
	}

	public virtual IEnumerator Move ()
	{
		if (start == true && blok==false) {
						// blok stops coroutines launched during the 0.1-second wait from running
						// this block a second time.
						blok = true;
						yield return new WaitForSeconds (0.1f);
						gameObject.SetActive (false);
						blok=false;
						start = false;
			moc=500;
				}
	}

	public virtual void  OnTriggerEnter (Collider other)
	{
		if( other.gameObject.layer==19)
		{
		if(other.gameObject.GetComponent<Rigidbody>()!=null)
		{
		other.gameObject.GetComponent<Rigidbody>().AddExplosionForce(moc,gameObject.transform.position,spher,Wys);
		}
		}
		}
}
