/*
 * Trigger on a box that hits objects beneath it and removes certain others. A layer-19 object
 * other than matka gets Dostalem sent to it if its y plus 0.2 is below the box, its x is within
 * the width of matka around the box, and it has a Rigidbody. Otherwise, objects on layer 8 or 17
 * are deactivated and scraps are spawned, unless Org.Reset is set.
 */
using UnityEngine;

[System.Serializable]
public class skrzynkaWbojka : MonoBehaviour {
    public GameObject matka;
    public float szerokosc;

    // Use this for initialization
    public virtual void Awake () {
        // Width of matka along x. For example, with a width of 1 and the box at x 5, x must lie in
        // (4.5, 5.5).
        szerokosc = matka.GetComponent<Collider>().bounds.size.x;
    }

    // Update is called once per frame
    public virtual void Update () {

    }

    public virtual void OnTriggerEnter ( Collider other  )   {
        if (((((other).gameObject) != this.matka && ((other).gameObject.layer) == 19)) && (((other).gameObject.transform.position.y + 0.2f) < this.transform.position.y) && ((this.transform.position.x - this.szerokosc / 2) < (other).gameObject.transform.position.x) && ((this.transform.position.x + this.szerokosc / 2) > (other).gameObject.transform.position.x)) {
            if (((other).gameObject.GetComponent<Rigidbody>()) != null) {
                (other).gameObject.SendMessage("Dostalem");
            }
        }
        else {
            if (((((other).gameObject.layer) == 8 && ((other).gameObject.layer) != 16)) || ((((other).gameObject.layer) == 17))) {
                if (!Org.Reset) {
                    (other).gameObject.SetActive(false);
                    Org.SpmSkrawki();
                    Org.pozSkr = (other).gameObject.transform.position;
                }
            }
        }

    }
}
