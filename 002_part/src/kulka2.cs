/*
 * A ball that is pushed away from each contact with layer 31 or 13 and is destroyed after Life
 * such hits. Entering a layer 30 trigger deactivates that other object.
 */
using UnityEngine;

public class kulka2 : MonoBehaviour
{
    public float forceToAdd = 4;
    public float sila;
    public float Life = 15;


    public void Start () {

    }

    public void Update () {

    }


    public void OnCollisionEnter (Collision other) {
        if(other.gameObject.layer == 31 || other.gameObject.layer == 13){
            Life -= 1;
            Vector3 point = other.contacts[0].point - transform.position;
            // The impulse points from the first contact toward the ball's center and is scaled by
            // forceToAdd, so its size is 4 with the default.
            Vector3 forceDir = (transform.position - other.contacts[0].point).normalized;
            Vector3 force = forceDir * forceToAdd;
            GetComponent<Rigidbody>().AddForceAtPosition(force, point, ForceMode.Impulse);
            print(other.contacts[0].point);

        }

        if(Life <= 0)
            Dostalem();

    }

    public void Dostalem(){
        Destroy(gameObject);
    }

    public void OnTriggerEnter (Collider other) {
        if(other.gameObject.layer == 30)
            other.gameObject.SetActive(false);
    }
}
