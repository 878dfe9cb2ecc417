using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Metal bomb that goes off after liczbKoliz collisions or one projectile hit, hisses for Czas
/// seconds, then explodes.
/// </summary>
public class bombaMetal : MonoBehaviour
{
	public GameObject Dym;
	public float Czas = 3;
	public int liczbKoliz = 5;
	
	public GameObject BombaMet;
	public AudioClip AusioSSs;
	public AudioClip AudiBoom;
	
	public bombCos skrB;
	public GameObject partikleBoom;
	public bool odpalony;
	
	public void Start () 
	{
		
	}
	
	public void Update () 
	{
		
	}
	
	public void OnCollisionEnter(Collision other)
	{
		// After the fuse is lit, more collisions do not start the coroutine again.
		if(!odpalony)
		{	
			liczbKoliz --;
			if(liczbKoliz <= 0)
			{
				StartCoroutine(Dostalem());
			}
		}
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.layer == 21 && !odpalony)//Pociski przedm13_31 
		{
			// The trigger path also checks odpalony, so repeat hits do not start extra Dostalem
			// runs.
			StartCoroutine(Dostalem());
		}
	}
	
	/// <summary>
	/// The mission is marked done and saved once its counter reaches 6.
	/// </summary>
	public void Mision17()//Nienasiona
	{
		Org.instance.Mision17 ++;
		if(Org.instance.Mision17 >= 6)
		{
			Achiv.instance.MisjeDoOsiag[17] = true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
	}
	
	/// <summary>
	/// The mission is marked done and saved once its counter reaches 8.
	/// </summary>
	public void Mision28()//Bitwa o rojowisk
	{
		Org.instance.Mision28 ++;
		if(Org.instance.Mision28 >= 8)
		{
			Achiv.instance.MisjeDoOsiag[28] = true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
	}
	
	
	
	
	public IEnumerator Dostalem()
	{
		// Set first so collisions during the hiss do nothing.
		odpalony = true;
		bool zrobiony = false;
		// The zrobiony flag makes a mission that is drawn more than once still count a single time
		// per explosion.
		for(int z = 0; z <= Achiv.instance.WylosowaneMis.Length -1; z++)//Misje Drugiego poziomu index 8 r2l
		{
				if(Achiv.instance.WylosowaneMis[z] == 17 && Achiv.instance.MisjeDoOsiag[17] == false && zrobiony == false)
				{
					Mision17();
					zrobiony = true;
			}
		}
		bool zrobiony2 = false;
		for(int z = 0; z <= Achiv.instance.WylosowaneMis.Length -1; z++)//Misje Drugiego poziomu index 8 r2l
		{
				if(Achiv.instance.WylosowaneMis[z] == 28 && Achiv.instance.MisjeDoOsiag[28] == false && zrobiony2 == false)
				{
					Mision28();
					zrobiony2 = true;
			}
		}
		Dym.SetActive(true);//Odpalenie dymu dekoracja
		Org.Asource1.GetComponent<AudioSource>().clip = AusioSSs;
		Org.Asource1.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(Czas);
		Org.Asource1.GetComponent<AudioSource>().clip = AudiBoom;//Zmiana dzwięku na boom
		Org.Asource1.GetComponent<AudioSource>().Play();
		
		Org.kontKam.SendMessage("Shake1");//Wstrzas
		//Zniszczenie przedmiotów zaczepiony jako obiekt
		Org.BombCosObj.SetActive(false);//HItbox na odpalenie innnych min
		Org.BombCosObj.transform.position = this.transform.position;
		Org.BombCosObj.SetActive(true);//HItbox na odpalenie innnych min
		skrB = Org.BombCosObj.GetComponent<bombCos>();
		skrB.start = true;
		// moc is raised to 1000 for this blast; bombCos puts it back to 500 when it finishes.
		skrB.moc = 1000;
		
		//BM
		Instantiate(BombaMet,this.transform.position ,transform.rotation );//Tworzenie bomby zabójczej
		Instantiate(partikleBoom,transform.position ,transform.rotation );//Partikel Boom
		Destroy(gameObject);//Zabicie siebi
	}
	 
}
