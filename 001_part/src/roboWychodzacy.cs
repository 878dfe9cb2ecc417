using UnityEngine;
using System.Collections;

[System.Serializable]
public class roboWychodzacy : MonoBehaviour {

	public Animator anim;
	public float skala;

	// Use this for initialization
	public virtual IEnumerator Start () {
	
		// Animator layer 1 plays at 30% weight for the first 4 s, then drops to zero.
		anim.SetLayerWeight(1, 0.3f);
		yield return new WaitForSeconds(4);
		anim.SetLayerWeight(1, 0);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
