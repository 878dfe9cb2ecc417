/*
 * Tells any layer 13 object entering the trigger that it was hit, passing matka, and forwards
 * Dostalem to matka.
 */
using UnityEngine;

public class zabijak : MonoBehaviour {
public GameObject matka;

public void Start () {

}

public void Update () {

}

public void Dostalem () {
	matka.SendMessage("Dostalem");
}

public void OnTriggerEnter (Collider other){
	if(other.gameObject.layer==13){
		other.gameObject.SendMessage("Dostalem",matka);
	}
}
}
