/*
 * Drives a patrolling enemy that walks along its local x axis, turns away from obstacles found by
 * short side raycasts, and is pushed upward through its Rigidbody on a timer. Each Update starts a
 * Jump coroutine, refreshes the collider's bottom point, moves using the lewo/prawo flags from the
 * previous frame, counts down the jump frames, starts Jump again and then recasts the side rays.
 * Start must run first, since RecalcBounds sets the width that sizes those rays. Dostalem removes
 * the enemy and spawns pKrew and bomba, guarded by zabity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Enemy : MonoBehaviour
{
    public GameObject pKrew;
    public bool zabity;
    public Transform player;
    public float speed = 2.0f;
    /// <summary>
    /// Written directly as the Rigidbody's y velocity in Jump, so 1 means one unit per second
    /// upward.
    /// </summary>
    public int jumpVelocity = 1;
    public bool jump;
    public bool mInJump;
    public float mJumpFramesLeft;
    /// <summary>
    /// Held true while a Jump coroutine sits in its 2-second wait, so Jump calls made meanwhile
    /// skip starting another wait.
    /// </summary>
    public bool test;
    public bool mOnGround;
    public float gravityMultiplier;
    public float mCharacterHeight;
    public float mCharacterWidth;
    public Vector3 getBottomCenter;
    /// <summary>
    /// Set each frame by NaBoki: lewo when the left ray hits something, prawo when the right one
    /// does.
    /// </summary>
    public bool lewo;
    public bool prawo;
    /// <summary>
    /// 0 means no walking direction is chosen yet; 1 walks right and 2 walks left in Move.
    /// </summary>
    public int rand;
    public GameObject bomba;
    public bool widoczny;
    public float rand2;
	public Transform trans;

	public Enemy() : base()
    {
		this.speed = 2f;
		this.jumpVelocity = 1;
		this.gravityMultiplier = 1f;
	}

	public virtual void Start()
    {
        trans = gameObject.transform;
        RecalcBounds();

    }

    // Update is called once per frame
    public virtual void Update()
    {

        StartCoroutine(Jump());
       
       

        GetBottomCenter();

        Move();

        // Runs between the two Jump starts, so the second Jump of a frame sees the already
        // decremented counter.
        UpdateJumping();

        StartCoroutine(Jump());

        NaBoki();

    }

    public virtual void NaBoki()
    {

        // Ray length is 60% of the collider's width; a collider 1 unit wide probes 0.6 units to
        // each side from the centre.
        float distanceToObstacle = mCharacterWidth * 0.6f;

        Vector3 rightV = trans.TransformDirection(new Vector3(distanceToObstacle, 0, 0));
        Vector3 leftV = trans.TransformDirection(new Vector3(-distanceToObstacle, 0, 0));
        Debug.DrawRay(trans.position, rightV, Color.green, distanceToObstacle);
        Debug.DrawRay(trans.position, leftV, Color.blue, distanceToObstacle);

        // The third argument caps the hit distance, so the length of rightV does not matter, only
        // its direction.
        if (Physics.Raycast(trans.position, rightV, distanceToObstacle))
        {
            prawo = true;
        }
        else
        {
            prawo = false;
        }

        if (Physics.Raycast(trans.position, leftV, distanceToObstacle))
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
        // A new direction is drawn only when both sides are clear and none is held; Range with
        // ints excludes 3, so rand becomes 1 or 2.
        if (lewo == false && prawo == false && rand == 0)
        {
            rand = UnityEngine.Random.Range(1, 3);
        }

        if (lewo == false && prawo == false && rand == 1)
        {
           
            trans.Translate(speed * Time.deltaTime, 0f, 0f);

        }

        if (lewo == false && prawo == false && rand == 2)
        {

            trans.Translate(-speed * Time.deltaTime, 0f, 0f);

        }
    
        // A hit on the right only sends the enemy left and clears rand, so the next clear frame
        // draws a fresh direction; with both sides blocked nothing moves.
        if (lewo == false && prawo == true)
        {
        
            trans.Translate(-speed * Time.deltaTime, 0f, 0f);
            rand = 0;

        }

        if (lewo == true && prawo == false)
        {
          
            trans.Translate(speed * Time.deltaTime, 0f, 0f);
            rand = 0;

        }
    }

    public virtual IEnumerator Jump()
    {
        // The first call after the flag clears waits 2 seconds, then arms the jump with two
        // frames; calls during the wait fall through to the velocity step below.
        if (test == false)
        {
            test = true;
       
            yield return new WaitForSeconds(2f);

            jump = true;
            mJumpFramesLeft = 2f;
            test = false;
           
        }


        // Sets only the vertical velocity component, keeping the horizontal one, on every Jump run
        // while frames remain.
        if (jump && mJumpFramesLeft != 0)
        {
                Vector3 velocity2 = this.GetComponent<Rigidbody>().velocity;
                velocity2.y = this.jumpVelocity;
                this.GetComponent<Rigidbody>().velocity = velocity2;
        }
    }

    public virtual void UpdateGroundInfo()
    {
        RaycastHit hitInfo;
        RaycastHit raycastHit;
        float cgSkin = 0.04f;
        // The ground probe reaches a tenth of the height below the bottom centre: a 2-unit-tall
        // collider checks 0.2 units down.
        float extraHeight = mCharacterHeight / 10;
        MonoBehaviour.print("extraHeight" + extraHeight);
        float testFootSize = this.mCharacterWidth * 0.5f;
        Vector3 rayStart = this.getBottomCenter;
        Vector3 raycastDir = Vector3.down;
        Debug.DrawRay(rayStart, new Vector3(0.0f, -extraHeight, 0.0f), Color.green, 0.01f);

        if (Physics.Raycast(rayStart, new Vector3(0f, -extraHeight, 0f), extraHeight))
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
        // The counter starts at exactly 2 and drops by 1, so it lands on 0 and this test stops it
        // there.
        if (mJumpFramesLeft != 0)
        {
            mJumpFramesLeft--;
        }
    }

    public virtual void ApplyGravity()
    {
        MonoBehaviour.print(this.mOnGround);

        // Gravity is added as acceleration only while not jumping; during a jump RigVelY receives
        // 0 instead.
        if (!jump)
        {
            this.GetComponent<Rigidbody>().AddForce(Physics.gravity * this.gravityMultiplier, ForceMode.Acceleration);
        }
        else
        {
            this.GetComponent<Rigidbody>().RigVelY(0.0f);
        }
    }

    public virtual void Dostalem()
    {
        // Unity destroys the object at the end of the frame, so trans is still usable for the
        // spawns below.
        Destroy(gameObject);

        if (zabity == false)
        {
            zabity = true;
            Instantiate(pKrew, trans.position, trans.rotation);

            Instantiate(this.bomba, trans.position, trans.rotation);
        }
        

    }


    public virtual void GetBottomCenter()
    {
        // Bottom of the world-space bounding box: centre y 1 with extent 0.5 gives a point at y
        // 0.5.
        this.getBottomCenter = this.GetComponent<Collider>().bounds.center + this.GetComponent<Collider>().bounds.extents.y * Vector3.down;

    }

    public virtual void RecalcBounds()
    {
        // Measured once from world-space bounds; later scale changes are not picked up unless this
        // runs again.
        this.mCharacterHeight = this.GetComponent<Collider>().bounds.size.y;
        this.mCharacterWidth = this.GetComponent<Collider>().bounds.size.x;
    }
}
