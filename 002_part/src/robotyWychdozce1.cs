/*
 * Activates the first ten objects in roboty, one every two seconds after Start, so the last
 * appears at 20 s. The array needs at least ten entries, and the sequence runs only once.
 */
using UnityEngine;
using System.Collections;

public class robotyWychdozce1 : MonoBehaviour {
	
	public GameObject[] roboty;
	
	public virtual IEnumerator Start () {
		
		yield return new WaitForSeconds(2);
		roboty[0].SetActive(true);
		yield return new WaitForSeconds(2);
		roboty[1].SetActive(true);
		yield return new WaitForSeconds(2);
		roboty[2].SetActive(true);
		yield return new WaitForSeconds(2);
		roboty[3].SetActive(true);
		yield return new WaitForSeconds(2);
		roboty[4].SetActive(true);
		yield return new WaitForSeconds(2);
		roboty[5].SetActive(true);
		yield return new WaitForSeconds(2);
		roboty[6].SetActive(true);
		yield return new WaitForSeconds(2);
		roboty[7].SetActive(true);
		yield return new WaitForSeconds(2);
		roboty[8].SetActive(true);
		yield return new WaitForSeconds(2);
		roboty[9].SetActive(true);
	}
	
	public virtual void Update () {
		
	}
	
}
