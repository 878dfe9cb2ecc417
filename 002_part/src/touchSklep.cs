/*
 * Turns horizontal drags on this object into store flags: a left swipe sets storeS.Wprzod and a
 * right swipe sets storeS.WTyl, each also playing AClip through SSource's AudioSource.
 */
using Boo.Lang;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class touchSklep : MonoBehaviour
{
	public Store storeS;
	public bool opoznienie;
	public GameObject SSource;
	public AudioClip AClip;
	
	public touchSklep()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void On_Drag(Gesture gesture)
	{
		// Only drags whose picked object is this one count; the 0.2 s opoznienie lockout from
		// Opoznij stops one long drag, which calls On_Drag every frame, from setting the flag
		// repeatedly.
		if (gesture.pickObject == gameObject)
		{
			if (gesture.swipe == EasyTouch.SwipeType.Left && !opoznienie)
			{
				print("dziala");
				storeS.Wprzod = true;
				SSource.GetComponent<AudioSource>().clip = AClip;
				SSource.GetComponent<AudioSource>().Play();
				StartCoroutine(Opoznij());
			}
			else
			{
				if (gesture.swipe == EasyTouch.SwipeType.Right && !opoznienie)
				{
					SSource.GetComponent<AudioSource>().clip = AClip;
					SSource.GetComponent<AudioSource>().Play();
					storeS.WTyl = true;
					StartCoroutine(Opoznij());
				}
			}
		}
	}
	
	public virtual IEnumerator Opoznij()
	{
		opoznienie = true;
		yield return new WaitForSeconds(0.2f);
		opoznienie = false;
	}
	
	public virtual void Main()
	{
		
	}
}
