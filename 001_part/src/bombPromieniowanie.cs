/*
 * Works like BombaMega without the layer 8, 17 and 27 branch. It stores its position in
 * Org.Boom3Poz, scales from zero to scala over speed seconds and is destroyed when that time ends.
 * Meanwhile it sends Dostalem to layer 16 objects and to layer 19 objects that have a Rigidbody.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombPromieniowanie : MonoBehaviour {

	public GameObject parikle;
	public float speed = 0.5f;
	public float scala = 1f;
	public int  id=1;
	public GameObject fala;
	// Use this for initialization
	public virtual IEnumerator Start () {
		Org.Boom3Poz=transform.position;
		if(id==1)
		{
		gameObject.name="B";
		}

		transform.localScale=Vector3.zero;
		iTween.ScaleTo(gameObject,iTween.Hash("x",scala,"y",scala,"z",scala,"time",speed,"easetype","easeOutQuad"));
		
		yield return new WaitForSeconds (speed);
		Destroy (gameObject);
	}
	


	public virtual void  OnTriggerEnter (Collider other)
	{
			if (other.gameObject.layer == 16) {
				if (other.gameObject != null) {
						other.gameObject.SendMessage ("Dostalem");
				}
		
			
						} else {
								if (other.gameObject.layer == 19) {
										if(other.gameObject.GetComponent<Rigidbody>()!=null && other.gameObject!=null)
										{
											other.gameObject.SendMessage("Dostalem");
										}
								}
						}
	}
}
