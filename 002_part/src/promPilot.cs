/*
 * Trigger hazard: a layer 13 collider entering it calls Org.instance.YouSkr.PradP and is kept in
 * play, until Dostalem sets zabij and turns the hazard off.
 */
using UnityEngine;

[System.Serializable]
public class promPilot : MonoBehaviour { public GameObject play;
 public bool zabij;
 public float nalicza;
 public promPilot (){} 
 public void Start (){}
 public void OnTriggerEnter (Collider other){
	 if(other.gameObject.layer == 13 && zabij == false && Org.instance.YouSkr != null){
		Org.instance.YouSkr.PradP();
		play = other.gameObject;
	}
	}
 public void Dostalem (){
	zabij = true;
}

 public void Main(){}
}
