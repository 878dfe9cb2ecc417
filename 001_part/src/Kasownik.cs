/*
 * Trigger that hides objects on layer 17 and, when a layer-13 object enters while
 * Org.instance.Wwodzie is set, takes it out of the water. WylaczeW clears the You swimming state,
 * calls the pool's KoniecB, unloads three of its audio clips and plays the pop sound that Start
 * loads.
 */
using UnityEngine;

[System.Serializable]
public class Kasownik : MonoBehaviour
{
	public You SkrYou;

	public BasenWoda basenSkr;

	public AudioClip PopSound;

	public virtual void Start()
	{
		PopSound = (AudioClip)Resources.Load("POP", typeof(AudioClip));
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 17)
		{
			other.gameObject.SetActive(false);
		}
		else if (other.gameObject.layer == 13 && Org.instance.Wwodzie)
		{
			WylaczeW(other.gameObject);
		}
	}

	public virtual void WylaczeW(GameObject Obj)
	{
		// Wwodzie is cleared first, so later layer-13 entries are ignored by OnTriggerEnter until
		// it is set again.
		Org.instance.Wwodzie = false;
		SkrYou = (You)Obj.GetComponent(typeof(You));
		SkrYou.WylPlywaka();
		Obj.GetComponent<Rigidbody>().useGravity = false;
		SkrYou.JestemWWodzie = false;
		SkrYou.enabled = true;
		basenSkr.KoniecB();
		Resources.UnloadAsset(SkrYou.AudioPlywak[0]);
		Resources.UnloadAsset(SkrYou.AudioPlywak[1]);
		Resources.UnloadAsset(SkrYou.AudioPlywak[2]);
		Org.Asource4.GetComponent<AudioSource>().clip = PopSound;
		Org.Asource4.GetComponent<AudioSource>().pitch = 1f;
		Org.wKasynie = false;
		Org.Asource4.GetComponent<AudioSource>().Play();
	}
}
