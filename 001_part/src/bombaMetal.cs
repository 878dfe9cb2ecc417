/*
 * A metal bomb that goes off after liczbKoliz collisions or on touching a layer 21 trigger. On
 * detonation it advances missions 17 and 28 when they are drawn and not yet done, then shows smoke
 * and plays a hiss. Czas seconds later it plays the boom, shakes the camera, fires the shared
 * bombCos object here with doubled force, spawns BombaMet and partikleBoom, and destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombaMetal : MonoBehaviour
{

	public GameObject Dym;
	public float Czas=3f;
	public int liczbKoliz=5;
	public GameObject BombaMet;
	public AudioClip AusioSSs;
	public AudioClip AudiBoom;
	public bombCos skrB;
	public GameObject partikleBoom;
	public bool odpalony;
	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}


	public virtual void  OnCollisionEnter (Collision other)
	{
		if (odpalony == false) {
						// With the default of 5, the fifth collision detonates. Dostalem sets
						// odpalony at once, so later hits are ignored.
						liczbKoliz--;
						if (liczbKoliz <= 0) {
								StartCoroutine (Dostalem ());
						}
				}
	}

	public virtual void  OnTriggerEnter (Collider other)
	{
		if( other.gameObject.layer==21 && odpalony == false)
		{
		StartCoroutine(Dostalem());
		}
	}

	//MISJA!!!
	public virtual void Mision17 ()
	{
		Org.instance.Mision17++;
		// The sixth counted detonation marks mission 17 as achieved and saves the array.
		if(Org.instance.Mision17>=6)
		{
		Achiv.instance.MisjeDoOsiag[17]=true;
		Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}	

	}

	public virtual void Mision28 ()
	{
		Org.instance.Mision28++;
		if(Org.instance.Mision28>=8)
		{
		Achiv.instance.MisjeDoOsiag[28]=true;
		Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}	
	}
	
	public virtual IEnumerator Dostalem ()
	{
		bool m17=false,m28=false;
		odpalony = true;

			    // m17 limits the mission call to one per detonation, even if 17 appears in
			    // WylosowaneMis more than once.
			    for (int n=0; n<=Achiv.instance.WylosowaneMis.Length-1; n++) {
			   if (Achiv.instance.WylosowaneMis [n] == 17) {
				if (Achiv.instance.MisjeDoOsiag [17] == false && m17==false) {

					Mision17 ();
						m17=true;
							}
					}	
				}


				
				for (int n=0; n<=Achiv.instance.WylosowaneMis.Length-1; n++) {
							if (Achiv.instance.WylosowaneMis [n] == 28) {
		
								if (Achiv.instance.MisjeDoOsiag [28] == false && m28==false) {

											Mision28 ();
											m28=true;
									}
		
							}	
					}

		Dym.SetActive (true);

		Org.Asource1.GetComponent<AudioSource>().clip =AusioSSs;
		Org.Asource1.GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (Czas);

		Org.Asource1.GetComponent<AudioSource>().clip =AudiBoom;
		Org.Asource1.GetComponent<AudioSource>().Play();

		Org.kontKam.SendMessage ("Shake1");	
		// Switched off before the move and on again after it, so the object comes back at the
		// bomb's position.
		Org.BombCosObj.SetActive (false);
		Org.BombCosObj.transform.position = transform.position;
		Org.BombCosObj.SetActive (true);

		skrB = (bombCos)Org.BombCosObj.GetComponent (typeof(bombCos));
		skrB.start = true;
		// bombCos.Move hides the object after 0.1 seconds and resets moc to 500, so the 1000
		// applies only to this blast.
		skrB.moc = 1000;

		Instantiate (BombaMet, transform.position, transform.rotation);
		Instantiate (partikleBoom, transform.position, transform.rotation);
		Destroy (gameObject);
	}

}
