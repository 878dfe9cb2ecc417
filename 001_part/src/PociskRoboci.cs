/*
 * Enemy bullet that flies left or right depending on prawy and destroys itself after five seconds.
 * It spawns a bomba at walls and hits the player.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class PociskRoboci : MonoBehaviour
{
	public bool prawy;
	public  float speed;
	public Transform trans;
	public GameObject bomba;
	public bool koniec;
	public bool zestrzellil;
 public PociskRoboci ()
{
			}
 public virtual IEnumerator  Start ()
{
		trans = gameObject.transform;
		yield return new WaitForSeconds (5);
		Destroy (gameObject);
}
 public virtual void  Update ()
{
		if (!prawy) {
				trans.Translate (-speed * Time.deltaTime, 0, 0);
		} else {
				trans.Translate (speed * Time.deltaTime, 0, 0);
		}
}
 public virtual void  OnTriggerEnter ( Collider  other  )
{
		if (other.gameObject.tag == "Sciana") {
				// koniec lets only the first wall contact spawn the bomba, even if several
				// triggers fire before the destruction happens.
				if (!koniec) {
						koniec = true;
						Instantiate (bomba, transform.position, transform.rotation);
				}
				Destroy (gameObject);		
		} else if (other.gameObject.tag == "Player") {
				// zestrzellil keeps the player from being hit twice by the same bullet.
				if (other.gameObject != null && !zestrzellil) {
						zestrzellil = true;
						other.gameObject.SendMessage ("Dostalem");		
				}
				Destroy (gameObject);		
		}
}
}
