using UnityEngine;
using System;
[System.Serializable]
public class DymCar : MonoBehaviour {
    public Transform car;
    public Transform trans;
	// Use this for initialization
    public virtual void Start()
    {
        trans = gameObject.transform;
    }
	// Update is called once per frame
    public virtual void Update()
    {
        // Trails one unit behind on x and matches y; z is unchanged.
        trans.PosX(car.position.x - 1);
        trans.PosY(car.position.y);
    }
}
