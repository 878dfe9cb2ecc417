/*
 * Moves its object back and forth along its local x axis at speed units per second. Direction
 * reverses when the world x position reaches XR or falls to XL.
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
    public float speed = 3f;

	public EnemyN() : base()
    {
		this.speed = 3f;
	}

	public virtual void Start()
    {
        trans = gameObject.transform;

    }

    // Update is called once per frame
    public virtual void Update()
    {

        Move();

    }

    public virtual void Move()
    {
        var poz = trans.position;
        // Direction flips only at the limits and keeps its last value between them: with XL 0 and
        // XR 5, an object at x 3 heading left keeps going left until x is 0 or less.
        if (poz.x >= this.XR)
        {
            this.ideWPrawo = false;
        }
        else if (this.trans.position.x <= this.XL)
        {
            this.ideWPrawo = true;
        }
        if (ideWPrawo)
        {
            this.trans.Translate(new Vector3(speed * Time.deltaTime, 0.0f, 0.0f));
        }
        else if (!this.ideWPrawo)
        {
            this.trans.Translate(new Vector3(-speed * Time.deltaTime, 0.0f, 0.0f));
        }
    }

    public virtual void Reset()
    {
    }
}
