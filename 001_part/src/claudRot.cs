using UnityEngine;

[System.Serializable]
public class claudRot : MonoBehaviour {

	public Transform trans;
	public float speed;  public claudRot(){ speed =1f; }

	// Use this for initialization
	public virtual void Start () {
		trans = transform;		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Degrees per second about local Z; the default of 1 gives a full turn in 360 s.
		trans.Rotate(0,0,speed * Time.deltaTime,Space.Self);
	}
}
