/*
 * When Org.Reset is true, reactivates every object in kolcki. The reset flag then blocks the
 * coroutines started each frame for 0.5 s, so the array is re-enabled at most twice a second.
 */
using UnityEngine;
using System.Collections;

public class resetCheck : MonoBehaviour {
	
	public GameObject[] kolcki;
	
	public bool reset;
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		StartCoroutine(Resetowanie());
	}
	
	public virtual IEnumerator Resetowanie(){
		
		if(reset == false && Org.Reset == true){
			reset = true;
		for(var x = 0; x <= kolcki.Length - 1; x++){
			kolcki[x].SetActive(true);
		}
		yield return new WaitForSeconds(0.5f);
		reset = false;
		}
	}
}
