/*
 * Plays a fish tank scene. Shortly after enabling, it reads the tank bounds from four marker
 * transforms and spawns a few rybkaSz creatures, one per frame. A coroutine loop then runs every 3
 * seconds: it releases the main school of rybka fish once RybkiSZilosc is zero or below, later
 * adds one more rybkaSz, and rotates WybTarget. Spawn points are taken round-robin from spamer
 * indices 0 to 2, and every spawned object is parented to Basen and given this component as its
 * Treser.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class TresRybek : MonoBehaviour {
public Transform Basen;
public Transform[] Rybki;
public rybka[] RybkiSkr;
public Transform[] spamer;
public int idSpam;
public GameObject RybkaObj;
public Transform Target1;
public Transform Target2;
public Transform Target3;
public Transform Target4;
public int ilosc = 40;
public bool stop = false;
public int kolejnosc;
public float PozYgora;
public float PozYdol;
public float PozXLewo;
public float PozXPrawo;
public Transform gora;
public Transform dol;
public Transform lewo;
public Transform prawo;
public Transform ZlaRybka;
public Transform WybTarget;
public GameObject RublsaSZ;
public int RybkiSZilosc = 100;
public bool spamuj;  
public int spamRyb = 3;
public AudioClip AudioRybka;
public GameObject KrewObj;
public Transform[] Krew;
public tk2dSpriteAnimator[] KrewAnim;
public int KrewIlsc = 5;
public int KrIlosc;
public int odliczanieK;
public bool spamujRzarl = false;
public int iloscRzarlaczy = 3;

public bool liczRybki;

public virtual void Awake () {
}

public virtual void OnEnable() 
{
    StartCoroutine (Opoznienie());
}

public virtual IEnumerator Opoznienie() 
{
 // The 0.1 s wait defers setup past OnEnable. The Krew and KrewAnim arrays are allocated only
 // here, so SpKrew cannot run before this completes.
 yield return new WaitForSeconds(0.1f);   
    PozYgora = gora.position.y;
    PozYdol = dol.position.y;
    PozXLewo = lewo.position.x;
    PozXPrawo = prawo.position.x;
    iloscRzarlaczy = 0;
    
    StartCoroutine (Spamowanie());
    StartCoroutine (Loop());
    
    AudioRybka = (AudioClip)Resources.Load("rybkaZ", typeof(AudioClip));
    
    Krew = new Transform[KrewIlsc];
    KrewAnim = new tk2dSpriteAnimator[KrewIlsc];
    
    // Turns on mission counting when mission 27 is among the drawn missions and is not yet
    // achieved.
    for(var z = 0; z <= Achiv.instance.WylosowaneMis.Length-1; z++)
    {
        if(Achiv.instance.WylosowaneMis[z]== 27 && Achiv.instance.MisjeDoOsiag[27] == false)
        {
            liczRybki = true;
        }
    }
    
    
    
}

public virtual void LiczRybkiF()
{
Org.instance.Mision27 = Org.instance.Mision27 + 1;
// At 500 counted fish, mission 27 is marked done once and the whole flag array is saved.
if(Org.instance.Mision27 >= 500 && Achiv.instance.MisjeDoOsiag[27] == false)
    {
    Achiv.instance.MisjeDoOsiag[27] = true;
    Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
    }
}

public virtual void SpKrew (Vector3 poz)
{
GameObject nowaKrew;
    // New splashes are instantiated only until KrewIlsc exist. After that, slots are reused in
    // ring order through odliczanieK; with 5 slots, the sixth call moves slot 0 again.
    if(KrIlosc < KrewIlsc)
    {
    nowaKrew = Instantiate(KrewObj, poz, Basen.rotation);
    nowaKrew.transform.parent = Basen;
    Krew[KrIlosc] = nowaKrew.transform;
    KrewAnim[KrIlosc] = (tk2dSpriteAnimator)nowaKrew.GetComponent(typeof(tk2dSpriteAnimator));
    KrIlosc = KrIlosc + 1;
    }
    Krew[odliczanieK].position = poz;
    var RandomRot = Random.Range(-360,360);
    Vector3 myRot = Krew[odliczanieK].localEulerAngles;
    myRot.z = RandomRot;
    Krew[odliczanieK].localEulerAngles = myRot;
    
    KrewAnim[odliczanieK].PlayFrom ("KrewAnim",0);
    
    odliczanieK = odliczanieK + 1;
    if(odliczanieK > KrewIlsc-1){odliczanieK = 0;}
}


public virtual IEnumerator Spamowanie() {
 yield return new WaitForSeconds(0.2f);  
// These arrays are allocated after a 0.2 s delay, before Loop's first 3 s wait ends and the wave
// fills them.
Rybki = new Transform[ilosc];
RybkiSkr = new rybka[ilosc];
TresRybek mySkr =  (TresRybek)gameObject.GetComponent(typeof(TresRybek));

RybkiSZilosc = 0;
// With spamRyb at 3, this spawns three rybkaSz, one per frame, and leaves RybkiSZilosc at 3 and
// spamRyb at 0.
while (spamRyb > 0 )
{
RybkiSZilosc = RybkiSZilosc + 1;
spamRyb = spamRyb - 1;
    
    
    // idSpam is incremented before use, so from idSpam 0 the first spawn goes to spamer[1].
    if(idSpam < 2)
    {idSpam = idSpam + 1;
    }else{
    idSpam = 0;
    }

GameObject nowaRybka =Instantiate(RublsaSZ, spamer[idSpam].position, spamer[idSpam].rotation);
nowaRybka.transform.parent = Basen;
rybkaSz skrTyb = (rybkaSz)nowaRybka.GetComponent(typeof(rybkaSz));
skrTyb.Treser = mySkr;
yield return null;
}
}

public virtual void Update () {
}

public virtual IEnumerator SpamujRekiny() {
 yield return new WaitForSeconds(10);  
 spamujRzarl = true;
}

public virtual IEnumerator Loop() {
   bool tr = true;
    WybTarget = Target1;
    while(stop == false)
    {
   yield return new WaitForSeconds(3);  
   
    // iloscRzarlaczy is reset only in Opoznienie, so this branch adds at most one rybkaSz after
    // SpamujRekiny sets the flag ten seconds past the wave.
    if(spamujRzarl == tr && iloscRzarlaczy <= 0)
    {
        if(idSpam < 2)
        {idSpam = idSpam + 1;
        }else{
        idSpam = 0;
        }
        TresRybek mySkr =  (TresRybek)gameObject.GetComponent(typeof(TresRybek));
        GameObject nowaRybka =Instantiate(RublsaSZ, spamer[idSpam].position, spamer[idSpam].rotation);
        nowaRybka.transform.parent = Basen;
        rybkaSz skrTyb = (rybkaSz)nowaRybka.GetComponent(typeof(rybkaSz));
        skrTyb.Treser = mySkr;
        iloscRzarlaczy = iloscRzarlaczy+1;
    }
    
    
    
    
    // Setting spamuj blocks a second wave. Nothing in this class lowers RybkiSZilosc.
    if(RybkiSZilosc <= 0 && spamuj == false)
    {
        spamuj = true;
        TresRybek mySkr =  (TresRybek)gameObject.GetComponent(typeof(TresRybek));
        // Fills Rybki from index ilosc-1 down to 0, one fish every 0.3 s. With 40 fish this takes
        // about 12 s, and the loop does not advance in that time.
        while (ilosc > 0 )
        {
            ilosc = ilosc - 1;
            
            if(idSpam < 2)
            {idSpam = idSpam + 1;
            }else{
            idSpam = 0;
            }
        
        GameObject nowaRybka1 =Instantiate(RybkaObj, spamer[idSpam].position, spamer[idSpam].rotation);
        nowaRybka1.transform.parent = Basen;
        // Integer Random.Range excludes its upper bound, so the start angle runs from -180 to 359.
        var randomRot = Random.Range(-180,360);
        Vector3 myRot = nowaRybka1.transform.localEulerAngles;
        myRot.z = randomRot;
        nowaRybka1.transform.localEulerAngles = myRot;
        
        Rybki[ilosc] = nowaRybka1.transform;
        RybkiSkr[ilosc] = (rybka)nowaRybka1.GetComponent(typeof(rybka));
        RybkiSkr[ilosc].Target = Target1;
        RybkiSkr[ilosc].Treser = mySkr;

        yield return new WaitForSeconds(0.3f);
        }
        
        StartCoroutine (SpamujRekiny());
    }

// kolejnosc cycles 1, 2, 3, 1, so WybTarget moves through Target1 to Target3, one step per 3 s
// pass.
if(kolejnosc < 3){kolejnosc = kolejnosc+1;}else{kolejnosc = 1;}

if(kolejnosc == 1){WybTarget = Target1;
}else if (kolejnosc == 2){WybTarget = Target2;
}else if (kolejnosc == 3){WybTarget = Target3;
}else if (kolejnosc == 4){WybTarget = Target4;}
    
}

}

public virtual void Main () {
}
}
