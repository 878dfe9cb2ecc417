/*
 * Turns this object into an explosion when hit. A collision on layer 13, or a trigger on layer 21
 * or 13, calls Dostalem. Dostalem hides the object, spawns BombAtom at its pose and plays
 * AudioRozp on the fourth shared audio source.
 */
using UnityEngine;

public class KulkAtom : MonoBehaviour
{
    public GameObject BombAtom;
    public AudioSource[] AudioS;
    public AudioClip AudioRozp;

    public void Start () {
        // Org's shared sources overwrite the inspector entries, so AudioS needs at least four
        // slots.
        AudioS[0] = Org.Asource1;
        AudioS[1] = Org.Asource2;
        AudioS[2] = Org.Asource3;
        AudioS[3] = Org.Asource4;
    }

    public void Update () {

    }

    public void OnCollisionEnter (Collision other) {

        if(other.gameObject.layer == 13){
            Dostalem();
        }
    }

    public void OnTriggerEnter (Collider other) {

        if(other.gameObject.layer == 21 || other.gameObject.layer == 13)
            Dostalem();
    }

    public void Dostalem () {
        gameObject.SetActive(false);
        Instantiate(BombAtom, transform.position, transform.rotation);
        AudioHit();

    }


    public void AudioHit () {
        AudioS[3].GetComponent<AudioSource>().clip = AudioRozp;
        // The pitch lives in the static AKasyno.idPitch, so every hitter raises it by 0.1; for
        // example 1.8 becomes 1.9, and the next hit resets it to 0.9.
        if(AKasyno.idPitch <= 1.8f)
            AKasyno.idPitch += 0.1f;
        else
            AKasyno.idPitch = 0.9f;

        AudioS[3].GetComponent<AudioSource>().pitch = AKasyno.idPitch;
        AudioS[3].GetComponent<AudioSource>().Play();
    }
}
