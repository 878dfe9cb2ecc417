/*
 * Moves two transforms, trans and robot, back and forth along their x axis at speed units per
 * second until zabity is set. Each one reverses when it reaches -1.4 or 1.35 and keeps its last
 * direction in between.
 */
using UnityEngine;

public class ObslLasera : MonoBehaviour
{
    public float speed;

    public Transform trans;

    public Transform robot;

    public bool wPrawo;

    public bool wPrawo2;

    public bool zabity;

    // Use this for initialization
    public ObslLasera()
    {
        speed = 1f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!zabity)
        {
            // At local x of -1.4 or less the transform heads right, and at 1.35 or more it heads
            // left; between them the flag keeps its value.
            if (!(trans.localPosition.x > -1.4f)) wPrawo = true;

            else if (!(trans.localPosition.x < 1.35f)) wPrawo = false;

            if (!(robot.localPosition.x > -1.4f)) wPrawo2 = true;

            else if (!(robot.localPosition.x < 1.35f)) wPrawo2 = false;

            if (!wPrawo)
                trans.Translate(new Vector3(-speed*Time.deltaTime, 0, 0));

            else
                trans.Translate(new Vector3(speed*Time.deltaTime, 0, 0));

            if (!wPrawo2)
                robot.Translate(new Vector3(-speed*Time.deltaTime, 0, 0));

            else
                robot.Translate(new Vector3(speed*Time.deltaTime, 0, 0));
        }
    }

    public virtual void Main()
    {
    }
}
