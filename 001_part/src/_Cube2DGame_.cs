/*
 * Small Unity behaviours: two react to trigger contacts depending on the other object's layer, one
 * tints a tk2d sprite green at start, and three have empty Start and Update. Contacts are passed
 * on through SendMessage or through state read and written on Org.
 */
using System;
using UnityEngine;

[Serializable]
public class trzepniecieB : MonoBehaviour
{
	public bool a;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Only objects on layer 13 get TrzepBabci, which SendMessage looks for on that object's
		// components.
		if (other.gameObject.layer == 13)
		{
			other.gameObject.SendMessage("TrzepBabci");
		}
	}
}

[Serializable]
public class ttes : MonoBehaviour
{
	public tk2dSprite sp;

	public virtual void Start()
	{
		// sp must be assigned beforehand, since it is used as soon as Start runs.
		sp.color = Color.green;
	}

	public virtual void Update()
	{
	}
}

[Serializable]
public class TutorialSkr : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}

[Serializable]
public class UfoKiller : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}

[Serializable]
public class ufoKol : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Objects on layer 8 or layer 17 are handled; any other layer is ignored.
		if (other.gameObject.layer == 8 && other.gameObject.layer != 16 || other.gameObject.layer == 17)
		{
			// While Org.Reset is true, contacts do nothing; otherwise the object is hidden,
			// Org.SpmSkrawki runs, and only after that call is its position written to Org.pozSkr.
			if (!Org.Reset)
			{
				other.gameObject.SetActive(false);
				Org.SpmSkrawki();
				Org.pozSkr = other.gameObject.transform.position;
			}
		}
	}
}
