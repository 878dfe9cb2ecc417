/*
 * Once odliczaj is set, hides this object after a random 1.03 to 8.23 s; bolk admits one
 * countdown, and clearing it during the wait cancels the hide.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class skrawkiO : MonoBehaviour {
	
	public bool odliczaj;
	public bool bolk;
	
	void Start () {
	
	}
	
	void Update () {
		StartCoroutine(Odliczanie());
	}
	
	public IEnumerator Odliczanie () {
		if (odliczaj && !bolk)
		{
			bolk = true;
			float rand = Random.Range(1.03f, 8.23f);
			yield return new WaitForSeconds(rand);
			if (bolk)
				gameObject.SetActive(false);
		}
	}
}
