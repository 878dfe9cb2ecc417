/*
 * Works like boomCold, but on touching a layer 13 object it calls HalkIn on Org.instance.YouSkr if
 * that is set. Either way it is destroyed at once, or when its speed-second growth to scala ends.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class boomHalk : MonoBehaviour {

	public float speed;
	public float scala;
	
	public boomHalk ()
	{
		speed = 0.5f;
		scala = 2f;
	}
	
	// Use this for initialization
	public virtual IEnumerator Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",scala,"y",scala,"z",scala,"time",speed));
		yield return new WaitForSeconds (speed);
		Destroy (gameObject);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		 
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
					if (other.gameObject.layer == 13) {
							if(Org.instance.YouSkr!=null)
						{
						Org.instance.YouSkr.HalkIn();
						}
							Destroy(gameObject);
				}
	}
}
