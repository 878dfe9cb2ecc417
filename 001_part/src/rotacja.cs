/*
 * Turns its own transform about the local z axis at speed degrees per second, but only while a
 * renderer reports the object visible to a camera.
 */
using UnityEngine;

[System.Serializable]
public class rotacja : MonoBehaviour {

	public bool widoczny;
	public float speed;

	public Transform trans;

	public rotacja(){
	
		speed = 1;
	}

	public virtual void Start () {
	 
		trans = this.gameObject.transform;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		if(widoczny){
	
			trans.Rotate(0, 0, speed * Time.deltaTime);
		}
	}

	public virtual void OnBecameVisible(){
		
		widoczny = true;
	}

	public virtual void OnBecameInvisible(){
		
		widoczny = false;
	}
}
