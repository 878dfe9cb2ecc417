/*
 * Relays BoomSzafa to obsAnim by SendMessage, by name.
 */
using UnityEngine;

[System.Serializable]
public class sodaAnim : MonoBehaviour {
	
	public GameObject obsAnim;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void BoomSzafa () {
		obsAnim.SendMessage("BoomSzafa");
	}
}
