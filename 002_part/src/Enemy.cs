/*
 * Drives a wandering enemy. Each frame, NaBoki probes left and right with short raycasts and
 * stores the results in lewo and prawo. Move uses those flags to walk away from a blocked side, or
 * in a random direction held in rand when both sides are clear. Jump coroutines push the body
 * upward after a two-second delay while mJumpFramesLeft counts down. Dostalem destroys the object
 * and spawns the pKrew and bomba prefabs. The collider bounds read in Start give the width used by
 * the side probes.
 */
using System;
using UnityEngine;

[Serializable]
public class Enemy : MonoBehaviour
{
	public GameObject pKrew;

	public bool zabity;

	public Transform player;

	public float speed;

	public int jumpVelocity;

	public bool jump;

	public bool mInJump;

	public float mJumpFramesLeft;

	public bool test;

	public bool mOnGround;

	public float gravityMultiplier;

	public float mCharacterHeight;

	public float mCharacterWidth;

	public Vector3 getBottomCenter;

	public bool lewo;

	public bool prawo;

	/// <summary>
	/// 0 means no direction is chosen yet, 1 walks toward +x and 2 walks toward -x; only Move sets
	/// it.
	/// </summary>
	public int rand;

	public GameObject bomba;

	public bool widoczny;

	public float rand2;

	public Transform trans;

	public Enemy()
	{
		speed = 2f;
		jumpVelocity = 1;
		gravityMultiplier = 1f;
	}

	public virtual void Start()
	{
		trans = gameObject.transform;
		RecalcBounds();
	}

	public virtual void Update()
	{
		// The first Jump started while test is false waits two seconds. Any Jump started during
		// that wait, including the second one this frame, skips the wait and only applies the jump
		// velocity.
		StartCoroutine(Jump());
		GetBottomCenter();
		Move();
		UpdateJumping();
		StartCoroutine(Jump());
		// NaBoki runs after Move, so Move always acts on the side flags measured in the previous
		// frame.
		NaBoki();
	}

	public virtual void NaBoki()
	{
		// The probe length is 60% of the collider width. A width of 1 gives 0.6 units each side,
		// which reaches 0.1 past the collider's half-width edge.
		float num = mCharacterWidth * 0.6f;
		Vector3 vector = trans.TransformDirection(new Vector3(num, 0f, 0f));
		Vector3 vector2 = trans.TransformDirection(new Vector3(0f - num, 0f, 0f));
		Debug.DrawRay(trans.position, vector, Color.green, num);
		Debug.DrawRay(trans.position, vector2, Color.blue, num);
		if (Physics.Raycast(trans.position, vector, num))
		{
			prawo = true;
		}
		else
		{
			prawo = false;
		}
		if (Physics.Raycast(trans.position, vector2, num))
		{
			lewo = true;
		}
		else
		{
			lewo = false;
		}
	}

	public virtual void Move()
	{
		bool flag = true;
		// Random.Range with int arguments returns 0 or 1, so rand becomes 1 or 2. It is only
		// redrawn after a blocked side cleared it back to 0.
		if (!lewo && !prawo && rand == 0)
		{
			rand = 1 + (int)UnityEngine.Random.Range(0, 2);
		}
		if (!lewo && !prawo && rand == 1)
		{
			trans.Translate((float)speed * Time.deltaTime, 0f, 0f);
		}
		if (!lewo && !prawo && rand == 2)
		{
			trans.Translate(0f - (float)speed * Time.deltaTime, 0f, 0f);
		}
		// When only the right is blocked, the enemy steps left and clears rand so a fresh
		// direction is drawn once both sides are free. When both sides are blocked, no branch
		// moves it.
		if (!lewo && (bool)prawo == flag)
		{
			trans.Translate(0f - (float)speed * Time.deltaTime, 0f, 0f);
			rand = 0;
		}
		if ((bool)lewo == flag && !prawo)
		{
			trans.Translate((float)speed * Time.deltaTime, 0f, 0f);
			rand = 0;
		}
	}

	public virtual System.Collections.IEnumerator Jump()
	{
		bool flag = true;
		if (!test)
		{
			test = true;
			yield return new WaitForSeconds(2f);
			jump = true;
			// UpdateJumping takes one off per Update, so two frames of upward velocity remain.
			mJumpFramesLeft = 2f;
			test = false;
		}
		if ((bool)jump == flag && (double)mJumpFramesLeft != 0.0)
		{
			// Only the vertical component is replaced, with jumpVelocity (1 by default);
			// horizontal speed is kept.
			Vector3 velocity = GetComponent<Rigidbody>().velocity;
			velocity.y = jumpVelocity;
			GetComponent<Rigidbody>().velocity = velocity;
		}
	}

	public virtual void UpdateGroundInfo()
	{
		float num = 0.04f;
		// Ground probe length is a tenth of the collider height, cast down from the bottom center:
		// a height of 2 probes 0.2 units.
		float num2 = mCharacterHeight / 10f;
		MonoBehaviour.print(("extraHeight" + num2));
		float num3 = mCharacterWidth * 0.5f;
		Vector3 origin = getBottomCenter;
		Vector3 down = Vector3.down;
		RaycastHit raycastHit = default(RaycastHit);
		Debug.DrawRay(origin, new Vector3(0f, 0f - num2, 0f), Color.green, 0.01f);
		if (Physics.Raycast(origin, new Vector3(0f, 0f - num2, 0f), num2))
		{
			mOnGround = true;
		}
		else
		{
			mOnGround = false;
		}
	}

	public virtual void UpdateJumping()
	{
		// Decrements only while non-zero, so a value of 2 stops at 0 instead of going negative.
		if ((double)mJumpFramesLeft != 0.0)
		{
			mJumpFramesLeft -= 1f;
		}
	}

	public virtual void ApplyGravity()
	{
		MonoBehaviour.print(mOnGround);
		// Without a jump, extra gravity scaled by gravityMultiplier is added as acceleration, so
		// mass does not matter; with jump set, vertical velocity is zeroed instead.
		if (!jump)
		{
			GetComponent<Rigidbody>().AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
			return;
		}
		int num = 0;
		Vector3 velocity = GetComponent<Rigidbody>().velocity;
		float num2 = num;
		velocity.y = num2;
		Vector3 vector2 = GetComponent<Rigidbody>().velocity = velocity;
	}

	public virtual void Dostalem()
	{
		UnityEngine.Object.Destroy(gameObject);
		// zabity makes the blood and bomb prefabs spawn only once per object even if Dostalem is
		// called again before Destroy takes effect at the end of the frame.
		if (!zabity)
		{
			zabity = true;
			UnityEngine.Object.Instantiate(pKrew, trans.position, trans.rotation);
			UnityEngine.Object.Instantiate(bomba, trans.position, trans.rotation);
		}
	}

	public virtual void GetBottomCenter()
	{
		// Bottom center is the bounds center minus half the height: a center at y 1 with extents y
		// 0.5 gives y 0.5.
		getBottomCenter = GetComponent<Collider>().bounds.center + GetComponent<Collider>().bounds.extents.y * Vector3.down;
	}

	public virtual void RecalcBounds()
	{
		mCharacterHeight = GetComponent<Collider>().bounds.size.y;
		mCharacterWidth = GetComponent<Collider>().bounds.size.x;
	}

	public virtual void Main()
	{
	}
}
