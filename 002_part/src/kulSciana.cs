/*
 * A wall ball that takes several hits. Each layer 13 collision lowers life and runs a stage
 * coroutine that flashes the glow for 0.1 s, swaps in the next Rzeton sprite and plays a clip. A
 * layer 20 or 21 trigger finishes the ball at once. Dostalem lowers KasynoSkr.IloscDoRozw, plays
 * the last clip, destroys the ball, spawns particles while AKasyno.partkile is below 6 and plays
 * the text1 animation. The sound helpers share the static AKasyno.idAudio and idPitch with other
 * objects.
 */
using System.Collections;
using UnityEngine;

public class kulSciana : MonoBehaviour
{
    public GameObject Glow;
    public tk2dSprite GlowS;
    public GameObject GlowZar;
    public tk2dSprite GlowZarS;
    public GameObject Rzeton1;
    public GameObject Rzeton2;
    public GameObject Rzeton3;
    public GameObject Rzeton4;
    public GameObject Zarowa;
    public tk2dSprite ZarowaS;
    public Color Color1;
    public Color Color2;
    public Color Color3;
    public Color Color4;
    /// <summary>
    /// Start fills this array from Org's four shared sources, so it needs four slots; the hit
    /// sounds use only indexes 0 to 2.
    /// </summary>
    public AudioSource[] Asource;
    // Lifes
    public AudioClip bach1Audi1;
    public AudioClip bach1Audi2;
    public AudioClip bach1Audi3;
    public AudioClip bach1Audi4;

    public GameObject Partikle1;
    public float life = 3;

    public GameObject text1;
    public tk2dTextMesh TextS;
    public float liczba;
    public KasynoS KasynoSkr;

    public void Start () {
        Asource[0] = Org.Asource1;
        Asource[1] = Org.Asource2;
        Asource[2] = Org.Asource3;
        Asource[3] = Org.Asource4;
        Glow.SetActive(false);
        GlowZar.SetActive(false);
        Zarowa.SetActive(false);
        Rzeton1.SetActive(true);
        Rzeton2.SetActive(false);
        Rzeton3.SetActive(false);
        Rzeton4.SetActive(false);
        text1.SetActive(false);

        // Glow and GlowZar are pinned to z -0.005 so they keep a fixed small depth offset from the
        // other sprites.
        Vector3 glowPos = Glow.transform.localPosition;
        glowPos.z = -0.005f;
        Glow.transform.localPosition = glowPos;
        Vector3 glowZarPos = GlowZar.transform.localPosition;
        glowZarPos.z = -0.005f;
        GlowZar.transform.localPosition = glowZarPos;
        Life4();
    }

    public void Life4(){

    }


    public IEnumerator Life3(){

        AudioHit();


        Glow.SetActive(true);
        GlowZar.SetActive(true);
        Destroy(Rzeton1);
        Rzeton2.SetActive(true);
        ZarowaS.color = Color2;
        yield return new WaitForSeconds (0.1f);
        liczba = 1;
        Glow.SetActive(false);
        GlowZar.SetActive(false);


    }

    public IEnumerator Life2(){
        AudioHit2();

        Glow.SetActive(true);
        GlowZar.SetActive(true);
        // Life3 may already have destroyed Rzeton1, and Unity's equality check treats a destroyed
        // object as null.
        if(Rzeton1 != null)
            Destroy(Rzeton1);
        Destroy(Rzeton2);
        Rzeton3.SetActive(true);
        yield return new WaitForSeconds (0.1f);
        liczba = 1;
        Glow.SetActive(false);
        GlowZar.SetActive(false);
    }


    public IEnumerator Life1(){
        AudioHit3();

        Glow.SetActive(true);
        GlowZar.SetActive(true);

        if(Rzeton1 != null)
            Destroy(Rzeton1);
        if(Rzeton2 != null)
            Destroy(Rzeton2);
        Destroy(Rzeton3);
        Rzeton4.SetActive(true);
        yield return new WaitForSeconds (0.1f);
        liczba = 1;
        Glow.SetActive(false);
        GlowZar.SetActive(false);
    }


    public void Life0(){
        AudioHit4();
    }
    //////////////
    public void AudioHit () {
        // idAudio cycles 0, 1, 2, 0: values up to 1 are increased, and anything else resets to 0,
        // so 2 becomes 0.
        if(AKasyno.idAudio <= 1)
            AKasyno.idAudio++;
        else
            AKasyno.idAudio = 0;
        Asource[AKasyno.idAudio].clip = bach1Audi1;

        // Pitch rises by 0.1 per hit until it passes 1, then drops to 0.9. The other helpers allow
        // higher pitches before resetting, and AudioHit4 resets to 1.4.
        if(AKasyno.idPitch <= 1)
            AKasyno.idPitch += 0.1f;
        else
            AKasyno.idPitch = 0.9f;

        Asource[AKasyno.idAudio].pitch =   AKasyno.idPitch;
        Asource[AKasyno.idAudio].Play();
    }

    public void AudioHit2 () {
        if(AKasyno.idAudio <= 1)
            AKasyno.idAudio++;
        else
            AKasyno.idAudio = 0;
        Asource[AKasyno.idAudio].clip = bach1Audi2;

        if(AKasyno.idPitch <= 2)
            AKasyno.idPitch += 0.1f;
        else
            AKasyno.idPitch = 0.9f;
        Asource[AKasyno.idAudio].pitch =   AKasyno.idPitch;
        Asource[AKasyno.idAudio].Play();
    }

    public void AudioHit3 () {
        if(AKasyno.idAudio <= 1)
            AKasyno.idAudio++;
        else
            AKasyno.idAudio = 0;
        Asource[AKasyno.idAudio].clip = bach1Audi3;

        if(AKasyno.idPitch <= 2)
            AKasyno.idPitch += 0.1f;
        else
            AKasyno.idPitch = 0.9f;

        Asource[AKasyno.idAudio].pitch =   AKasyno.idPitch;
        Asource[AKasyno.idAudio].Play();
    }

    public void AudioHit4 () {
        if(AKasyno.idAudio <= 1)
            AKasyno.idAudio++;
        else
            AKasyno.idAudio = 0;
        Asource[AKasyno.idAudio].clip = bach1Audi4;

        if(AKasyno.idPitch <= 2.5f)
            AKasyno.idPitch += 0.1f;
        else
            AKasyno.idPitch = 1.4f;


        Asource[AKasyno.idAudio].pitch =   AKasyno.idPitch;
        Asource[AKasyno.idAudio].Play();
    }




    ///////////////
    public void OnCollisionEnter (Collision other) {

        if(other.gameObject.layer == 13){

            // With the default life of 3, the first hit gives 2 and runs Life2, the second gives 1
            // and runs Life1, and the third gives 0 and calls Dostalem.
            life -= 1;
            if(life == 3)
                StartCoroutine(Life3());
            else if(life == 2)
                StartCoroutine(Life2());
            else if(life == 1)
                StartCoroutine(Life1());

            else if(life <= 0)
                Dostalem();


        }


    }


    public void OnTriggerEnter (Collider other) {
        // These two layers end the ball whatever life remains.
        if(other.gameObject.layer == 21)
            Dostalem();

        else if(other.gameObject.layer == 20)
            Dostalem();
    }


    public void Dostalem () {
        KasynoSkr.IloscDoRozw -= 1;
        Life0();
        // Destroy takes effect after the current frame, so the particle and text steps below still
        // run and can use this transform.
        Destroy(gameObject);
        if(AKasyno.partkile < 6)
            Instantiate(Partikle1, transform.position, transform.rotation);

        text1.SetActive(true);
        text1.GetComponent<Animation>().Play();

    }
}
