/*
 * Starts SkrUfo's animation when a layer-13 object enters while SkrUfo.wlaczony is false.
 */
using UnityEngine;

[System.Serializable]
public class wykryjPlyUfo : MonoBehaviour {

	public LozkoUfo SkrUfo;


	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void OnTriggerEnter(Collider other) {

		if (other.gameObject.layer == 13 && (!SkrUfo.wlaczony)) {
			SkrUfo.StartAnim();
		}
	}

}
