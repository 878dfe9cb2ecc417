/*
 * Activates the roboty objects one at a time, two seconds apart, beginning two seconds after
 * Start. Indices 0 to 9 are used directly, so the array needs at least ten entries.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class robotyWychdozce1 : MonoBehaviour {

	public GameObject[] roboty;

	public virtual IEnumerator Start(){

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
		// The tenth object appears 20 seconds after Start, and the coroutine then ends.
		roboty[9].SetActive(true);


	}

	// Update is called once per frame
	public virtual void Update () {
	
	}
}
