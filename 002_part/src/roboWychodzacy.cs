/*
 * Holds animator layer 1 at weight 0.3 for four seconds after Start, then drops it to 0.
 */
using UnityEngine;
using System.Collections;

public class roboWychodzacy : MonoBehaviour {
	
	public Animator anim;
	public float skala;
	
	public virtual IEnumerator Start () {
		anim.SetLayerWeight(1, 0.3f);
		yield return new WaitForSeconds(4);
		anim.SetLayerWeight(1, 0);
	}
	
	public virtual void Update () {
		
	}
}
