/*
 * Calls TrzepBabci on Org.instance.YouSkr whenever a layer 13 object enters the trigger, if YouSkr
 * exists.
 */
using UnityEngine;

public class zabijakBaba : MonoBehaviour {

public void Start () {

}

public void Update () {

}

public void OnTriggerEnter (Collider other){
	if(other.gameObject.layer==13 && Org.instance.YouSkr!=null){
		Org.instance.YouSkr.TrzepBabci();
		print("babciaHit");
	}
}
}
