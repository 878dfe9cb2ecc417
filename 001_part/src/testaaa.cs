using UnityEngine;

[System.Serializable]
public class testaaa : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
		// Runs statTest.test once, when this component starts.
		statTest.test();
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
