using UnityEngine;

[System.Serializable]
public class smig : MonoBehaviour {
	
	public Transform trans;
	
	void Start () {
	
	}
	
	void Update () {
	
		// Dividing by timeScale keeps the spin visually steady when the game is slowed down, but a
		// timeScale of 0 gives a division by zero.
		trans.Rotate(new Vector3(0,0,-80/Time.timeScale * Time.deltaTime));
	}
}
