/*
 * Checks whether each object entering the trigger is tagged Enemy.
 */
using UnityEngine;

public class zgniatacz : MonoBehaviour {

public void Start () {

}

public void Update () {

}

public void OnTriggerEnter (Collider other) {
if (other.gameObject.tag == "Enemy"){
	
}
}
}
