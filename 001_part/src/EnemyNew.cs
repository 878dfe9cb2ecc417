/*
 * Runs an enemy that acts only while one of its renderers is seen by a camera. Visibility toggles
 * kontAnim, and each visible frame starts the blink (Kurtyna) and attack-timing (JesliWidze)
 * coroutines. It walks while Org.PozYou's y is no more than 0.5 below its own y, and otherwise
 * freezes and switches itself off a second later. Every frame Resetowanie checks the reset flag,
 * which restores the start position and clears the state. A trigger hit from layer 10 or 20 goes
 * to Dostalem, which spawns bomba, deactivates the enemy, cycles Org.IDMMonKont and sends "Rozbij"
 * to one entry of monKont.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EnemyNew : MonoBehaviour
{
    public GameObject pKrew;
	public bool zabity;
	public float speed = 2.0f;
	public int jumpVelocity = 1;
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
	/// <summary>
	/// Local position captured in Awake, before Start, and restored by Resetowanie.
	/// </summary>
	public Vector3 pozPoczatkowa;
	/// <summary>
	/// Set from outside to request a reset; Resetowanie clears it at once, so the reset runs for
	/// only one frame.
	/// </summary>
	public bool reset;
	public LayerMask maska;
	public bool mRight;
	/// <summary>
	/// Once true, Update neither moves nor re-triggers Wylacz until Resetowanie or Dostalem clears
	/// it.
	/// </summary>
	public bool uciekl;
	public bool bije;
	public GameObject kontAnim;
	public bool widze;
	public bool udezam;
	public GameObject zabijak;
	public GameObject oczy;
	public bool widze2;
	public GameObject[] monKont;
	/// <summary>
	/// Blink guard: true from the start of a blink until 2 seconds after the eyes reopen.
	/// </summary>
	public bool j;

	public EnemyNew() : base()
    {
		this.speed = 2f;
		this.jumpVelocity = 1;
		this.gravityMultiplier = 1f;
	}

	public virtual void Awake()
    {
        // Set in Awake as well as Start, so Resetowanie has a transform even if it runs before
        // Start.
        trans = gameObject.transform;
		this.pozPoczatkowa = this.trans.localPosition;
	}

	/// <summary>
	/// Unity calls these only for an object with a renderer; while unseen, Update only keeps the
	/// body kinematic.
	/// </summary>
	public virtual void OnBecameInvisible()
    {
		this.widoczny = false;
		this.kontAnim.SetActive(false);
	}

	public virtual void OnBecameVisible()
    {
		this.widoczny = true;
		this.kontAnim.SetActive(true);
	}

	public virtual void Start()
    {
		this.lewo = false;
		this.prawo = true;
        trans = gameObject.transform;
        RecalcBounds();
    }

	public virtual IEnumerator Kurtyna()
    {
        // Started every visible frame, but the guard lets one blink through at a time: eyes off
        // 0.1 s, on again, then 2 s before the next, so about one blink every 2.1 s.
        if (j == false)
        {
			j = true;
            oczy.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            oczy.SetActive(true);
            yield return new WaitForSeconds(2f);
            j = false;
        }
    }

	public virtual IEnumerator Resetowanie()
    {
        if (reset == true)
        {
			this.j = false;
			this.reset = false;
			// Restores the Awake-time local position and makes the body dynamic again, so physics
			// resumes from the start point.
			trans.localPosition = pozPoczatkowa;
			this.GetComponent<Rigidbody>().useGravity = true;
			this.uciekl = false;
			this.GetComponent<Rigidbody>().isKinematic = false;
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

	public virtual IEnumerator JesliWidze()
    {
        // widze is set from outside; this opens a 0.8 s window, then clears the flags and flickers
        // oczy off for 0.01 s.
        if (widze == true && bije == false)
        {
            bije = true;
            yield return new WaitForSeconds(0.8f);
            widze = false;
            bije = false;
            oczy.SetActive(false);
            yield return new WaitForSeconds(0.01f);
            oczy.SetActive(true);
        }
        // This check is reached only after the first block's waits, so if an attack window ran,
        // the zabijak flash starts about 0.81 s later; the activeSelf test stops overlapping
        // flashes.
        if (udezam == true && zabijak.activeSelf == false)
        {
            udezam = false;
            zabijak.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            zabijak.SetActive(false);
        }
    }

	public virtual void Update()
    {
        StartCoroutine(Resetowanie());
        if (this.widoczny == true)
        {
            StartCoroutine(Kurtyna());
            StartCoroutine(JesliWidze());
            // Example: enemy at y 3 gives a threshold of 2.5; player y 2.6 keeps it walking, 2.4
            // freezes it and starts Wylacz. Exactly 2.5 matches the first branch.
            if (Org.PozYou.y >= this.trans.position.y - 0.5f && !this.uciekl)
            {
                this.GetComponent<Rigidbody>().isKinematic = false;
                this.Move();
                this.uciekl = false;
            }
            else if (Org.PozYou.y <= this.trans.position.y - 0.5f && !this.uciekl)
            {
                this.uciekl = true;
                this.GetComponent<Rigidbody>().isKinematic = true;
                // Runs once per escape, because uciekl is set true above and blocks both branches
                // afterwards.
                this.StartCoroutine(this.Wylacz());
            }
            this.UpdateJumping();
        }
        else
            this.GetComponent<Rigidbody>().isKinematic = true;
    }

    public virtual void Move()
    {


        if (lewo == false && prawo == false && rand == 0)
        {
            rand = UnityEngine.Random.Range(1, 3);
        }

        // With the Start values (prawo true, lewo false) this branch runs, so the enemy walks
        // toward negative local x and mRight stays false.
        if (lewo == false && prawo == true)
        {
           
            transform.Translate(-speed * Time.deltaTime, 0f, 0f);
            mRight = false;
            rand = 0;

        }

        if (lewo == true && prawo == false)
        {
         
            transform.Translate(speed * Time.deltaTime, 0, 0f);
            mRight = true;
            rand = 0;

        }
    }

    public virtual IEnumerator Jump()
    {
 
            // Same timing as Enemy's Jump: a 2-second wait arms two frames of upward velocity,
            // which UpdateJumping counts down.
            if (test == false)
            {
                test = true;

                yield return new WaitForSeconds(2f);

                jump = true;
                mJumpFramesLeft = 2f;
                test = false;

            }


            if (jump && mJumpFramesLeft != 0)
            {
                Vector3 velocity2 = this.GetComponent<Rigidbody>().velocity;
                velocity2.y = this.jumpVelocity;
                this.GetComponent<Rigidbody>().velocity = velocity2;
            }
        
    }

    public virtual void UpdateJumping()
    {
        if (mJumpFramesLeft != 0)
        {
            mJumpFramesLeft--;
        }
    }

    /// <summary>
    /// Turning the object inactive also stops this behaviour's running coroutines, so a pending
    /// Wylacz or zabijak flash ends here.
    /// </summary>
    public virtual void Dostalem()
    {
   
        Instantiate(this.bomba, trans.position, trans.rotation);
        gameObject.SetActive(false);
		Org.soundPlup = true;

        // Index cycles 0, 1, 2, 3, 4 and then wraps: 3 becomes 4 and 4 becomes 0, so monKont needs
        // at least five entries.
        if (Org.IDMMonKont < 4)
        {
            Org.IDMMonKont = Org.IDMMonKont + 1;
        }
        else
        {
            Org.IDMMonKont = 0;
        }
       

       

        // Uses the index after it has advanced and passes the hit position as the message
        // argument.
        monKont[Org.IDMMonKont].SendMessage("Rozbij", this.trans.position);


        this.GetComponent<Rigidbody>().useGravity = true;
        this.uciekl = false;
        this.bije = false;
        this.widze = false;
        this.udezam = false;
        // Clears the same state as Resetowanie, apart from position and the kinematic flag, so a
        // reactivated enemy starts clean.
        this.zabijak.SetActive(false);
        this.oczy.SetActive(true);
        this.lewo = false;
        this.prawo = true;
        this.widze2=false;
    }

    public virtual IEnumerator Wylacz()
    {
        yield return new WaitForSeconds(1f);
        gameObject.SetActive(false);
    }

  

    public virtual void GetBottomCenter()
    {
        this.getBottomCenter = this.GetComponent<Collider>().bounds.center + this.GetComponent<Collider>().bounds.extents.y * Vector3.down;
    }

    public virtual void RecalcBounds()
    {
        this.mCharacterHeight = GetComponent<Collider>().bounds.size.y;
        this.mCharacterWidth = GetComponent<Collider>().bounds.size.x;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // The activeSelf test ignores hits once Dostalem has deactivated the object.
        if ((other.gameObject.layer == 10 && gameObject.activeSelf == true) || (other.gameObject.layer == 20 && gameObject.activeSelf == true))
        {

         

            Dostalem();
        }
    }

    /// <summary>
    /// Setting bije blocks the first block of JesliWidze, which needs it false, until JesliWidze,
    /// Resetowanie or Dostalem clears it.
    /// </summary>
    public virtual void Bije()
    {
        bije = true;
    }
}
