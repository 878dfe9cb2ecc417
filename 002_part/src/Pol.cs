/*
 * Patrolling enemy that walks back and forth in local x between xL and xR, flipping its animation
 * container and sensor to the walking side. Dostalem kills it once, spawning bomba, dropping a hit
 * bonus and counting toward mission 3; ZabijMnie plays a short attack; Restart restores the
 * position and direction captured in Awake.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Pol : MonoBehaviour { public bool ideWprawo;
 public Transform trans;
 public float xL;
 public float xR;
 public float speed;
 public Animation Anim;
 /// <summary>
 /// Facing currently applied to animKont and czujnik; compared with ideWprawo so the flip runs only
 /// when the direction changes.
 /// </summary>
 bool AnimWPrawo;
 public Transform animKont;
 public GameObject bomba;
 public bool dostalem;
 public GameObject partikle;
 public Vector3 pozPocz;
 public bool SZedlR;
 public bool reset;
 public GameObject glowa;
 public GameObject zabijak;
 public bool zabijam;
 public Transform czujnik;
 bool zabity;
 public bool wZanijaniu;
 public GameObject AudioS;
 public AudioClip AudioHit;
 public AudioClip AudioZabity;
 public GameObject[] HitBonus;
 public Pol (){speed = 1; }
    public void Awake()
    {
        pozPocz = transform.localPosition;
        SZedlR = ideWprawo;
        
    
    }
 public void Start (){
trans = gameObject.transform;
     		}
	
	// Update is called once per frame
 public void  Update (){ 

Move();
			}


    public void Restart()
    {
        // Clears zabity so Move and Dostalem act again; this brings back glowa but does not
        // reactivate this gameObject.
        reset = false;
        ideWprawo = SZedlR;
        trans.localPosition = pozPocz;
        glowa.SetActive(true);
        zabijak.SetActive(false);
        Anim.CrossFade("PolIde1");
        zabity = false;
    }
    public void Move()
    {
        var prawda = true;
        // Bounds are checked before moving: at or past xL the walker turns right, at or past xR it
        // turns left, so an overshoot is corrected on the next frame.
        if (!(trans.localPosition.x > xL))
            ideWprawo = true;
        if (!(trans.localPosition.x < xR))
            ideWprawo = false;
        // No movement while dead (zabity) or attacking (zabijam).
        if (ideWprawo == prawda && !zabity && !zabijam)
        {
            var pozycja = trans.position;
            pozycja.x = trans.position.x + speed * Time.deltaTime;
            trans.position = pozycja;
        }
        else
        {
            if (!ideWprawo && !zabity && !zabijam)
            {
                var pozycja = trans.position;
                pozycja.x = trans.position.x - speed * Time.deltaTime;
                trans.position = pozycja;
            }
        }
        // Flip only on a change of direction, moving the sensor czujnik to x 0.2 when facing right
        // and -0.2 when facing left.
        if (ideWprawo == prawda && !AnimWPrawo)
        {
            AnimWPrawo = true;
            var rotacja = animKont.localRotation;
            rotacja.y = 180;
            animKont.localRotation = rotacja;
            var pozCzujnika = this.czujnik.localPosition;
            pozCzujnika.x = 0.2f;
            this.czujnik.localPosition = pozCzujnika;
        }
        else
        {
            if (!ideWprawo && AnimWPrawo == prawda)
            {
                AnimWPrawo = false;
                var rotacja = animKont.localRotation;
                rotacja.y = 0;
                animKont.localRotation = rotacja;
                var pozCzujnika = this.czujnik.localPosition;
                pozCzujnika.x = -0.2f;
                this.czujnik.localPosition = pozCzujnika;
            }
        }
    }
    public void Dostalem()    
    {
        // Ignored during an attack or when already dead, so each kill is counted once until
        // Restart clears zabity.
        if (!wZanijaniu && !zabity)
        {
            zabity = true;
            Instantiate(bomba, trans.position, trans.rotation);
            gameObject.SetActive(false);
            glowa.SetActive(false);
            WypuBonus();


            // znaleziona limits Misija3 to one call per kill even if 3 appears several times in
            // WylosowaneMis.
            var znaleziona = false;
            for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
            {
                if(Achiv.instance.WylosowaneMis[i] == 3 && Achiv.instance.MisjeDoOsiag[3] == false && znaleziona == false)
                {
                    Misija3();
                    znaleziona = true;
                }
            }
        }
    }

    public void Misija3()
    {
        // The kill that brings Mision3 to 5 marks mission 3 done and saves the whole MisjeDoOsiag
        // array; later kills skip Misija3 because the flag is then set.
        Org.instance.Mision3 = Org.instance.Mision3 + 1;
        if(Org.instance.Mision3 >= 5)
        {
            Achiv.instance.MisjeDoOsiag[3] = true;
            Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
            
        }
    }

    /// <summary>
    /// Quieter death: hides the object and plays AudioZabity without bomba, bonus, mission count or
    /// setting zabity.
    /// </summary>
    public void Dostalem2()    
    {
        gameObject.SetActive(false);
        glowa.SetActive(false);

        AudioS.GetComponent<AudioSource>().clip  = AudioZabity;
        AudioS.GetComponent<AudioSource>().pitch = 1;
        AudioS.GetComponent<AudioSource>().Play();
    }

    public void WypuBonus()
    {
        // Cycles hitBonusId 0, 1, 2, 0: from 1 it becomes 2, from 2 it wraps to 0, so HitBonus
        // needs at least three entries.
        if (Org.hitBonusId <= 1)
            Org.hitBonusId++;
        else
            Org.hitBonusId = 0;

        Org.hiyPolic++;
        
        HitBonus[Org.hitBonusId].SetActive(true);

        HitBonus[Org.hitBonusId].SendMessage("D", trans.position );
    }

    public IEnumerator ZabijMnie()    {
        // Both flags stop Move and make Dostalem ignore hits for the 0.3 s attack; zabijak is on
        // only for the last 0.1 s.
        wZanijaniu = true;
        zabijam= true;
        Anim.Play("PolHit");
        yield return new WaitForSeconds(0.2f);

        AudioS.GetComponent<AudioSource>().clip  = AudioHit;
        AudioS.GetComponent<AudioSource>().pitch = 1;
        AudioS.GetComponent<AudioSource>().Play();
        this.zabijak.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        this.zabijak.SetActive(false);
        zabijam = false;
        wZanijaniu = false;
        
        Anim.CrossFade("PolIde1");
    }

    public void Main(){}
}
