/*
 * Keeps a set of pieces still until start is set, then runs one blast sequence: first effect, 0.3
 * seconds later a sound, a second effect, a Rozbity message to skr, and an explosion push on every
 * piece. Reset restores the pose Awake recorded.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombBank : MonoBehaviour
{
	public bool start;
	public GameObject[] Obj;
	public GameObject[] objPart;
	public Transform cel;
	public GameObject skr;
	public GameObject kam;
	public GameObject CamHGlob;
	public AudioClip Abomm;
	public GameObject ASurce2;
	public Vector3[] pozPocz;
	public Vector3[] pozPoczR;
	public virtual void Awake ()
	{
	
	// Both arrays follow Obj's indexing, so Reset can put piece i back exactly.
	pozPocz = new Vector3[Obj.Length];
	pozPoczR = new Vector3[Obj.Length];
	for (int i = 0; i <= Obj.Length-1; i++) {
						pozPocz [i] = Obj [i].transform.localPosition;
						pozPoczR [i] = Obj [i].transform.localEulerAngles;
			}
	}
	
	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// A coroutine starts every frame, but Move does nothing unless start is true.
		StartCoroutine (Move ());
	}

	public virtual void Reset ()
	{
		for (int i = 0; i <= Obj.Length-1; i++) {
			Obj [i].transform.localPosition = pozPocz [i];
			Obj [i].transform.localEulerAngles = pozPoczR [i];
			// Made kinematic again so the restored pieces stay in place until the next blast.
			Obj [i].GetComponent<Rigidbody>().isKinematic = true;
				}
		objPart [0].SetActive (false);
		objPart [1].SetActive (false);

	}

	public virtual IEnumerator Move ()
	{
		if (start == true) {

				// Cleared before the first wait, so the coroutines launched on later frames skip
				// the blast.
				start = false;
				objPart [0].SetActive (true);
			
				yield return new WaitForSeconds (0.3f);
		
				ASurce2.GetComponent<AudioSource>().clip = Abomm;
				ASurce2.GetComponent<AudioSource>().pitch =1f;
				ASurce2.GetComponent<AudioSource>().Play();
				objPart [1].SetActive (true);				skr.SendMessage ("Rozbity", cel.position);
			for (int i = 0; i <= Obj.Length-1; i++) {

			Obj [i].GetComponent<Rigidbody>().isKinematic = false;
			Obj [i].GetComponent<Rigidbody>().AddExplosionForce (500f, transform.position, 6f, 1f);

	}
		}
	}
}
