/*
 * Replays a pool of debris pieces (aoa) and smoke objects (dym) at a hit point. Start caches each
 * piece's local start position and skrSkrypt and each dym's dymSkr, then hides them, so it must
 * run before Rozbity. Rozbity moves the pool, rewinds, shows and restarts everything; reset hides
 * it again.
 */
using UnityEngine;

[System.Serializable]
public class skr : MonoBehaviour {
	
	public GameObject[] aoa;
	public skrSkrypt[] skrSkryptt;
	public Vector3[] pozStart;
	public GameObject[] dym;
	public dymSkr[] dymSkrr;
	public bool test;
	public GameObject partikle;
	
	void Start () {
		pozStart = new Vector3[aoa.Length];
		skrSkryptt = new skrSkrypt[aoa.Length];
		for (int a = 0; a <= aoa.Length - 1; a++)
		{
			pozStart[a] = aoa[a].transform.localPosition;
			skrSkryptt[a] = (skrSkrypt)aoa[a].GetComponent(typeof(skrSkrypt));
			aoa[a].SetActive(false);
		}
		dymSkrr = new dymSkr[dym.Length];
		for (int a = 0; a <= dym.Length - 1; a++)
		{
			dymSkrr[a] = (dymSkr)dym[a].GetComponent(typeof(dymSkr));
			dym[a].SetActive(false);
		}
	}
	
	public void Rozbity (Vector3 poz) {
		if (partikle != null)
			Instantiate(partikle, poz, transform.rotation);
		transform.position = poz;
		for (int a = 0; a <= aoa.Length - 1; a++)
		{
			aoa[a].transform.localPosition = pozStart[a];
			aoa[a].SetActive(true);
			skrSkryptt[a].start = true;
			skrSkryptt[a].blokada = false;
			skrSkryptt[a].skala = 0;
			// Clearing blokada makes the piece reroll its drift, and skala must be zero or the
			// fade resumes midway; the coroutine runs on this component, so a piece hiding itself
			// does not stop it.
			StartCoroutine(skrSkryptt[a].Move());
		}
		for (int a = 0; a <= dym.Length - 1; a++)
		{
			dym[a].transform.position = new Vector3(poz.x, poz.y, dym[a].transform.position.z);
			dym[a].SetActive(true);
			dymSkrr[a].start = true;
			dymSkrr[a].blokada = false;
			StartCoroutine(dymSkrr[a].Move());
		}
	}
	
	void Update () {
	
	}
	
	public void reset () {
		for (int a = 0; a <= aoa.Length - 1; a++)
			aoa[a].SetActive(false);
		for (int a = 0; a <= dym.Length - 1; a++)
			dym[a].SetActive(false);
	}
}
