/*
 * When it touches layer 13, the object reports itself to Org.instance.YouSkr.Dostalem, may
 * complete mission 33, and then deactivates itself even if YouSkr is null.
 */
using UnityEngine;

[System.Serializable]
public class kulkaZabi : MonoBehaviour {

	public GameObject empty;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void Dostalem(){
		gameObject.SetActive(false);
	}
	
	public bool sprawdzaj;
	
	public virtual void OnTriggerEnter(Collider other){
		bool tempbool = false;
		if(other.gameObject.layer == 13){
			if(Org.instance.YouSkr != null){
				Org.instance.YouSkr.Dostalem(gameObject);
				// Mission 33 is checked only if it is among Achiv.instance.WylosowaneMis and has
				// not yet been achieved.
				for(int i=0 ; i <= Achiv.instance.WylosowaneMis.Length - 1; i++){
					if(Achiv.instance.WylosowaneMis[i] == 33 && Achiv.instance.MisjeDoOsiag[33] == false 
					&& tempbool == false){
						sprawdzaj = true;
						Mision33();
					}
				}
			}
		Dostalem();
		}
	}
	
	public virtual void Mision33(){
	// The mission is achieved only while YouSkr.Pomniejsz is true, and the whole array is then
	// saved under MisjeDoOsiag.
	if(Org.instance.YouSkr.Pomniejsz == true){
	Achiv.instance.MisjeDoOsiag[33] = true;
	Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
	}
	}
}
