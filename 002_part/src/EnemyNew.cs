/*
 * Runs a patrolling enemy that only acts while a camera sees it. The visibility callbacks toggle
 * widoczny and the kontAnim child. While visible, Update runs the Kurtyna blink, the JesliWidze
 * attack sequence and Move; off screen it makes the body kinematic. When Org.PozYou lies more than
 * half a unit below the enemy, the enemy freezes and Wylacz deactivates it a second later. Setting
 * reset restores the position stored in Awake and clears the combat flags. A trigger from layer 10
 * or 20 calls Dostalem, which spawns bomba, deactivates the object and sends Rozbij to the next
 * monKont entry.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyNew : MonoBehaviour
{
	public GameObject pKrew;

	public bool zabity;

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

	public int rand;

	public GameObject bomba;

	public bool widoczny;

	public Transform trans;

	public float rand2;

	public Vector3 pozPoczatkowa;

	public bool reset;

	public LayerMask maska;

	public bool mRight;

	public bool uciekl;

	public bool bije;

	public GameObject kontAnim;

	public bool widze;

	public bool udezam;

	public GameObject zabijak;

	public GameObject oczy;

	public bool widze2;

	public GameObject[] monKont;

	public bool j;

	public EnemyNew()
	{
		speed = 2f;
		jumpVelocity = 1;
		gravityMultiplier = 1f;
	}

	public virtual void Awake()
	{
		trans = gameObject.transform;
		// Taken in Awake, before Start and before any movement, so Resetowanie can return the
		// enemy to the position the scene gave it.
		pozPoczatkowa = trans.localPosition;
	}

	public virtual void OnBecameInvisible()
	{
		widoczny = false;
		kontAnim.SetActive(false);
	}

	public virtual void OnBecameVisible()
	{
		widoczny = true;
		kontAnim.SetActive(true);
	}

	public virtual void Start()
	{
		// With prawo true and lewo false, Move walks toward -x from the first frame.
		lewo = false;
		prawo = true;
		trans = gameObject.transform;
		RecalcBounds();
	}

	/// <summary>
	/// j keeps repeated starts from overlapping: the eyes hide for 0.1 s, then no new blink can
	/// begin for another 2 s.
	/// </summary>
	public virtual System.Collections.IEnumerator Kurtyna()
	{
		if (!j)
		{
			j = true;
			oczy.SetActive(false);
			yield return new WaitForSeconds(0.1f);
			oczy.SetActive(true);
			yield return new WaitForSeconds(2f);
			j = false;
		}
	}

	public virtual System.Collections.IEnumerator Resetowanie()
	{
		bool flag = true;
		// Started every frame but acts only when reset is set. reset is cleared first, so
		// coroutines started in the following frames do not repeat the reset.
		if ((bool)reset == flag)
		{
			j = false;
			reset = false;
			trans.localPosition = pozPoczatkowa;
			GetComponent<Rigidbody>().useGravity = true;
			uciekl = false;
			GetComponent<Rigidbody>().isKinematic = false;
			bije = false;
			widze = false;
			udezam = false;
			zabijak.SetActive(false);
			oczy.SetActive(true);
			lewo = false;
			prawo = true;
			widze2 = false;
			yield return new WaitForSeconds(0.5f);
			reset = false;
		}
	}

	public virtual System.Collections.IEnumerator JesliWidze()
	{
		bool flag = true;
		// bije blocks a second attack sequence for 0.8 s. The udezam branch below is only reached
		// after this wait ends.
		if ((bool)widze == flag && !bije)
		{
			bije = true;
			yield return new WaitForSeconds(0.8f);
			widze = false;
			bije = false;
			oczy.SetActive(false);
			yield return new WaitForSeconds(0.01f);
			oczy.SetActive(true);
		}
		// zabijak is enabled for 0.1 s; checking activeSelf stops a new pulse while one is
		// running.
		if ((bool)udezam == flag && !zabijak.activeSelf)
		{
			udezam = false;
			zabijak.SetActive(true);
			yield return new WaitForSeconds(0.1f);
			zabijak.SetActive(false);
		}
	}

	public virtual void Update()
	{
		bool flag = true;
		StartCoroutine(Resetowanie());
		if ((bool)widoczny == flag)
		{
			StartCoroutine(Kurtyna());
			StartCoroutine(JesliWidze());
			// Example with the enemy at y 3, so the threshold is 2.5. A player at y 2.5 or higher
			// lets it move. At y 2 it turns kinematic, and uciekl stops Wylacz from being started
			// again on later frames.
			if (!(Org.PozYou.y < trans.position.y - 0.5f) && !uciekl)
			{
				GetComponent<Rigidbody>().isKinematic = false;
				Move();
				uciekl = false;
			}
			else if (!(Org.PozYou.y > trans.position.y - 0.5f) && !uciekl)
			{
				uciekl = true;
				GetComponent<Rigidbody>().isKinematic = true;
				StartCoroutine(Wylacz());
			}
			UpdateJumping();
		}
		else GetComponent<Rigidbody>().isKinematic = true;
	}

	public virtual void Move()
	{
		bool flag = true;
		// rand is drawn here but no branch of Move reads it; only lewo and prawo decide the
		// direction.
		if (!lewo && !prawo && rand == 0)
		{
			rand = 1 + (int)UnityEngine.Random.Range(0, 2);
		}
		// prawo walks toward -x and records mRight false; lewo walks toward +x with mRight true.
		// If both flags match, the enemy does not move.
		if (!lewo && (bool)prawo == flag)
		{
			transform.Translate(0f - speed * Time.deltaTime, 0f, 0f);
			mRight = false;
			rand = 0;
		}
		if ((bool)lewo == flag && !prawo)
		{
			transform.Translate(speed * Time.deltaTime, 0f, 0f);
			mRight = true;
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
			mJumpFramesLeft = 2f;
			test = false;
		}
		if ((bool)jump == flag && (double)mJumpFramesLeft != 0.0)
		{
			Vector3 velocity = GetComponent<Rigidbody>().velocity;
			velocity.y = jumpVelocity;
			GetComponent<Rigidbody>().velocity = velocity;
		}
	}

	public virtual void UpdateJumping()
	{
		if ((double)mJumpFramesLeft != 0.0)
		{
			mJumpFramesLeft -= 1f;
		}
	}

	public virtual void Dostalem()
	{
		UnityEngine.Object.Instantiate(bomba, trans.position, trans.rotation);
		gameObject.SetActive(false);
		Org.soundPlup = true;
		// Org.IDMMonKont cycles 0 to 4, for example 3 becomes 4 and 4 wraps to 0, so monKont needs
		// at least five entries.
		if (Org.IDMMonKont >= 4)
		{
			Org.IDMMonKont = 0;
		}
		else
		{
			Org.IDMMonKont = (sbyte)(Org.IDMMonKont + 1);
		}
		monKont[(int)Org.IDMMonKont].SendMessage("Rozbij", (Vector3)trans.position);
		// Clears the same state as Resetowanie except the position, so the pooled object comes
		// back clean when it is activated again.
		GetComponent<Rigidbody>().useGravity = true;
		uciekl = false;
		bije = false;
		widze = false;
		udezam = false;
		zabijak.SetActive(false);
		oczy.SetActive(true);
		lewo = false;
		prawo = true;
		widze2 = false;
	}

	public virtual System.Collections.IEnumerator Wylacz()
	{
		yield return new WaitForSeconds(1f);
		gameObject.SetActive(false);
	}

	public virtual void GetBottomCenter()
	{
		getBottomCenter = GetComponent<Collider>().bounds.center + GetComponent<Collider>().bounds.extents.y * Vector3.down;
	}

	public virtual void RecalcBounds()
	{
		mCharacterHeight = GetComponent<Collider>().bounds.size.y;
		mCharacterWidth = GetComponent<Collider>().bounds.size.x;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		bool flag = true;
		// Hits count only from layers 10 or 20 while this object is active.
		if (other.gameObject.layer == 10 && (bool)gameObject.activeSelf == flag || other.gameObject.layer == 20 && (bool)gameObject.activeSelf == flag)
		{
			Dostalem();
		}
	}

	/// <summary>
	/// Setting bije blocks JesliWidze from starting its attack sequence.
	/// </summary>
	public virtual void Bije() => bije = true;

	public virtual void Main()
	{
	}
}
