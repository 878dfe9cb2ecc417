/*
 * Each frame puts this object one unit left of car on x and at car's y, leaving its own z
 * unchanged.
 */
using UnityEngine;

[System.Serializable]
public class DymCar : MonoBehaviour {
	public Transform car;
	public Transform trans;
	void Start () {
		trans = gameObject.transform;
	}
	
	void Update () {
		Vector3 pozycja = trans.position;
		pozycja.x = (car.position.x - 1);
		trans.position = pozycja;
		pozycja = trans.position;
		pozycja.y = car.position.y;
		trans.position = pozycja;
	}
}
