/*
 * Patrols along x between XL and XR at speed units per second. Move flips ideWPrawo to false once
 * x reaches XR, and to true once x falls to XL. Between the two, the enemy keeps its direction and
 * translates each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyN : MonoBehaviour
{
	public float XL;

	public float XR;

	public Transform trans;

	public bool ideWPrawo;

	public float speed;

	public EnemyN() => speed = 3f;

	public virtual void Start() => trans = gameObject.transform;

	public virtual void Update() => Move();

	public virtual void Move()
	{
		bool flag = true;
		if (!(trans.position.x < XR)) ideWPrawo = false; else if (!(trans.position.x > XL)) ideWPrawo = true;
		if ((bool)ideWPrawo == flag) trans.Translate(new Vector3(speed * Time.deltaTime, 0f, 0f)); else if (!ideWPrawo) trans.Translate(new Vector3((0f - speed) * Time.deltaTime, 0f, 0f));
	}

	public virtual void Reset()
	{
	}

	public virtual void Main()
	{
	}
}
