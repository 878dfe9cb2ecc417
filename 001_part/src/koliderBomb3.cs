/*
 * Bomb trigger that hides layer 8 or 17 objects, calls Org.SpmSkrawki and stores their position in
 * Org.pozSkr. It sends Dostalem to active layer 16 or 19 objects with a Rigidbody.
 */
using UnityEngine;

[System.Serializable]
public class koliderBomb3 : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17)
		{
			other.gameObject.SetActive(false);
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
		}
		else if (other.gameObject.layer == 16 || other.gameObject.layer == 19)
		{
			if (other.gameObject.activeSelf && (bool)other.gameObject.GetComponent<Rigidbody>())
			{
				other.gameObject.SendMessage("Dostalem");
			}
		}
	}

	public virtual void Dostalem()
	{
		print("bobmaDst");
	}
}
