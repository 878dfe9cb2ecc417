/*
 * Moves two transforms back and forth along x at speed units per second, each bouncing between
 * local x -1.4 and 1.35 with its own direction flag; all motion stops while zabity is true.
 */
using System;
using UnityEngine;

[Serializable]
public class ObslLasera : MonoBehaviour
{
	public float speed = 1f;

	public Transform trans;

	public Transform robot;

	public bool wPrawo;

	public bool wPrawo2;

	public bool zabity;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!zabity)
		{
			// A flag changes only at or past a bound, so between the bounds each object keeps its
			// last direction.
			if (trans.localPosition.x <= -1.4f)
			{
				wPrawo = true;
			}
			else
			{
				if (trans.localPosition.x >= 1.35f)
				{
					wPrawo = false;
				}
			}
			if (robot.localPosition.x <= -1.4f)
			{
				wPrawo2 = true;
			}
			else
			{
				if (robot.localPosition.x >= 1.35f)
				{
					wPrawo2 = false;
				}
			}
			if (!wPrawo)
			{
				trans.Translate(new Vector3((0f - speed) * Time.deltaTime, 0f, 0f));
			}
			else
			{
				trans.Translate(new Vector3(speed * Time.deltaTime, 0f, 0f));
			}
			if (!wPrawo2)
			{
				robot.Translate(new Vector3((0f - speed) * Time.deltaTime, 0f, 0f));
			}
			else
			{
				robot.Translate(new Vector3(speed * Time.deltaTime, 0f, 0f));
			}
		}
	}
}
