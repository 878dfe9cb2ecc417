/*
 * Records its spawn point in Org.Boom3Poz, grows from zero to scala over speed seconds and then
 * destroys itself. While it grows, its trigger switches off objects on layers 8, 17 and 27,
 * together with their children, and sends Dostalem to objects on layers 16 and 19.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BombaMega : MonoBehaviour
{

	public GameObject parikle;
	public float speed = 0.5f;
	public float scala = 1f;
	public int  id=1;
	public GameObject fala;
	// Use this for initialization
	public virtual IEnumerator Start ()
	{
		Org.Boom3Poz=transform.position;
		if(id==1)
		{
		gameObject.name="B";
		}

		transform.localScale=Vector3.zero;
		iTween.ScaleTo(gameObject,iTween.Hash("x",scala,"y",scala,"z",scala,"time",speed,"easetype","easeOutQuad"));
	
		// The wait equals the tween time, so the blast is destroyed just as it reaches full size.
		yield return new WaitForSeconds(speed);
		Destroy(gameObject);
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17 || other.gameObject.layer == 27) {
									Org.SpmSkrawki ();
									// The position is stored in the shared Org.pozSkr before the
									// object is switched off.
									Org.pozSkr = other.gameObject.transform.position;
									other.gameObject.SetActiveRecursively (false);
										
		} else {
													if (other.gameObject.layer == 16) {
															if (other.gameObject != null) {
																		other.gameObject.SendMessage ("Dostalem");
															}
													} else {
																if (other.gameObject.layer == 19) {
																		if (other.gameObject.GetComponent<Rigidbody> () != null && other.gameObject != null) {
																				other.gameObject.SendMessage ("Dostalem");
																		}
																}
													}
		}
	}
}
