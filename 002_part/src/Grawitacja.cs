/*
 * Adds extra gravity to the attached Rigidbody on every physics step, scaled by gravityMultiplier.
 * Because it is applied as acceleration, the body's mass does not change the result.
 */
using System;
using UnityEngine;

[Serializable]
public class grawitacja : MonoBehaviour
{
	public float gravityMultiplier;

	public grawitacja() => gravityMultiplier = 1f;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void FixedUpdate() => GetComponent<Rigidbody>().AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);

	public virtual void Main()
	{
	}
}
