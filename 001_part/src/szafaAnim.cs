using UnityEngine;

[System.Serializable]
public class szafaAnim : MonoBehaviour {

	/// <summary>
	/// Forwarded by SendMessage, so obsAnim must be assigned and have a CarHit method.
	/// </summary>
	public GameObject obsAnim;

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	 
	public virtual void  CarHit (){
		obsAnim.SendMessage("CarHit");
	}
}
