/*
 * Patrols between XL and XR at speed units per second. When an object on layer 13 enters its
 * trigger, it sends that object the Grubas message and then deactivates itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Grubas : MonoBehaviour
{
	public float XL;

	public float XR;

	public Transform trans;

	public bool ideWPrawo;

	public float speed;

	public bool zlapany;

	public Grubas() => speed = 3f;

	public virtual void Start() => trans = gameObject.transform;

	public virtual void Update() => Move();

	public virtual void Move()
	{
		bool flag = true;
		// With XL 0 and XR 10, the enemy heads left once x reaches 10 and right once x drops to 0;
		// in between it keeps its direction.
		if (!(trans.position.x < XR)) ideWPrawo = false; else if (!(trans.position.x > XL)) ideWPrawo = true;
		if ((bool)ideWPrawo == flag) trans.Translate(new Vector3(speed * Time.deltaTime, 0f, 0f)); else if (!ideWPrawo) trans.Translate(new Vector3((0f - speed) * Time.deltaTime, 0f, 0f));
	}

	public virtual void Reset()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13 && !zlapany)
		{
			// zlapany is set while the message is sent and cleared after deactivation, so a
			// re-enabled object starts out able to be caught again.
			zlapany = true;
			if (other.gameObject != null)
			{
				other.gameObject.SendMessage("Grubas");
				gameObject.SetActive(false);
				zlapany = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
