/*
 * Moves this object back and forth along x between XL and XR at speed units per second. When a
 * layer-13 collider enters its trigger, it sends that object the "Grubas" message and deactivates
 * itself.
 */
using UnityEngine;

public class Grubas : MonoBehaviour {
    public float XL;
    public float XR;
    public Transform trans;
    public bool ideWPrawo;
    public float speed = 3;
    public bool zlapany;
    // Use this for initialization
    public virtual void Start () {
        trans = gameObject.transform;

    }

	
    // Update is called once per frame
    public virtual void Update () {
        Move();
    }

    public virtual void Move()
    {
        Vector3 poz = trans.position;



        // Direction is checked before the move, so in one frame the object can step slightly past
        // XR or XL and then turn back on the next frame.
        if(poz.x >= XR)
        {
            ideWPrawo = false;

        }else if(trans.position.x <= XL){
            ideWPrawo = true;
        }


        if(ideWPrawo)
        {
            trans.Translate(new Vector3(speed * Time.deltaTime,0,0));
        }else if(!ideWPrawo){
            trans.Translate(new Vector3(-speed * Time.deltaTime,0,0));
        }



    }

    public virtual void Reset()
    {

    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.layer == 13 && zlapany == false)
        {
            // zlapany blocks a second entry while the message is sent, and it is cleared again
            // right after this object is deactivated.
            zlapany = true;

            if(other.gameObject != null)
            {

                other.gameObject.SendMessage("Grubas");
                gameObject.SetActive(false);
                zlapany = false;
            }
        }
    }
}
