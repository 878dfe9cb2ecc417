/*
 * Scatters a set of coins from one point. Rozbij moves each object in monetki to the given x,y,
 * activates it, resets the moneta2 at the same index and starts its Move coroutine. Both arrays
 * are used by index, so moneta2S needs at least as many entries as monetki.
 */
using UnityEngine;

[System.Serializable]
public class sejfKont : MonoBehaviour {

	public GameObject[] monetki;
	public moneta2[] moneta2S;
	public float newX;
	public float newY;
	public float skala1 = 0.0f;
	public virtual void Start() {
	}
	
	public virtual void Update() {
	}
	
	public virtual void Rozbij(Vector3 poz) {
	for (var x = 0; x <= monetki.Length-1; x++){
		// Each coin keeps its own z depth.
		monetki[x].transform.position = new Vector3(poz.x, poz.y, monetki[x].transform.position.z);
		monetki[x].SetActive(true);
	
		moneta2S[x].blok = false;
		moneta2S[x].a = false;
	
		moneta2S[x].speedo = 5;
		moneta2S[x].skala1 = 0;
	 	moneta2S[x].speed2 = 2;
	 	
	 	// Each Move coroutine runs on this component, not on the coin, so disabling this object
	 	// stops every coin's motion.
	 	StartCoroutine(moneta2S[x].Move());
	 
	}
	}
}
