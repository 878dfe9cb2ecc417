using UnityEngine;

[System.Serializable]
public class smig : MonoBehaviour {
	
	public Transform trans;
	
	void Start () {
	
	}
	
	void Update () {
	
		// Dividing by timeScale keeps the spin visually steady when the game is slowed down; a
		// timeScale of 0 would divide by zero, so no rotation is applied then.
		if (Time.timeScale != 0f)
			trans.Rotate(new Vector3(0,0,-80/Time.timeScale * Time.deltaTime));
	}
}
