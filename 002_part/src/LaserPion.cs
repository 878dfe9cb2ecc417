/*
 * Blinks the zolty child every sped seconds and dies on contact with layer 13 or a collider tagged
 * Po. On death it tells YouSkr, hides itself, spawns Partikle, sets obsLas.zabity and plays audioS
 * on the shared second source.
 */
using System.Collections;
using UnityEngine;

public class LaserPion : MonoBehaviour
{
    public GameObject Partikle;
    public float sped = 0.1f;
    public GameObject zolty;
    public ObslLasera obsLas;
    public AudioClip audioS;


    public void Awake () {
        StartCoroutine(Mig());
    }


    public IEnumerator Mig () {
        bool tru = true;
        yield return new WaitForSeconds (sped);

        if(zolty.activeSelf == false)
            zolty.SetActive(true);
        else
            if(zolty.activeSelf == tru)
                zolty.SetActive(false);

        // Mig restarts itself through M1 and M2, so the toggle repeats until this object is
        // deactivated, as Dostalem does.
        M1();
    }

    public void M1(){
        M2();
    }

    public void M2(){
        StartCoroutine(Mig());
    }

    public void Update () {

    }


    public void OnTriggerEnter (Collider other) {
        if(other.gameObject.layer == 13 || other.gameObject.tag == "Po"){
            if(Org.instance.YouSkr != null)
                Org.instance.YouSkr.Dostalem(gameObject);

            Dostalem();
        }
    }

    public void Dostalem(){
        gameObject.SetActive(false);
        Instantiate(Partikle, transform.position, transform.rotation);

        obsLas.zabity = true;

        Org.Asource2.GetComponent<AudioSource>().clip = audioS;
        Org.Asource2.GetComponent<AudioSource>().Play();
    }
}
