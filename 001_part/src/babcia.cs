/*
 * An enemy that patrols while it is on camera and the player is no more than 0.5 below it. It does
 * this by starting the Move coroutine every frame. Move translates the enemy, may play a 1.5 s
 * attack, and briefly switches the three sensors off. When the player drops below that margin, the
 * enemy is marked as escaped and deactivated after 1 s. A trigger hit from layer 10 deactivates it
 * at once. Setting reset triggers Resetowanie.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class babcia : MonoBehaviour {
    public Transform trans;
    /// <summary>
    /// Move translates only when exactly one of lewo and prawo is set.
    /// </summary>
    public bool lewo;
    public bool prawo;
    public GameObject czujka;
    public GameObject czujka2;
    public float speed = 0.4f;
    /// <summary>
    /// Guards the sensor blink in Move so that only one blink sequence runs at a time.
    /// </summary>
    public bool a;
    public Transform Kont;
    public GameObject KontGame;
    public GameObject zabijaczka;
    public GameObject czujka3;
    public bool widze;
    public bool pizgnieta;
    public bool animBlok;
    public Animation Anim;
    public bool udezam;
    public bool widzialny;
    public bool reset;
    public GameObject[] monKont;
    /// <summary>
    /// True while Kont is rotated to 180, which lets Move rotate it only on a change of direction.
    /// </summary>
    public bool odwrocona;
    public Vector3 transPocz;
    public GameObject audioS;
    public AudioClip AKungFu1;
    public AudioClip AKungFu2;
    public AudioClip AKungFu3;
    /// <summary>
    /// Cycles through 1, 2 and 3 to pick the next attack clip in Udezenie.
    /// </summary>
    public float sId;
    /// <summary>
    /// Set once the player falls below the enemy; it stops patrolling until Resetowanie clears it.
    /// </summary>
    public bool uciekl;

    // Use this for initialization
    public virtual void Awake () {
        this.trans = this.gameObject.transform;
        this.transPocz = this.trans.localPosition;
    }

    // Use this for initialization
    public virtual void Start () {
        this.trans = this.gameObject.transform;
        this.lewo = true;
        this.animBlok = false;
    }

    // Update is called once per frame
    public virtual void Update () {
        // The flag is cleared before resetting, so the reset runs once per request.
        if (this.reset) {
            this.reset = false;
            this.Resetowanie();
        }
        // For example, with the enemy at y 3.2 the threshold is 2.7. A player at 3.0 keeps it
        // moving, and a player at 2.6 falls to the escape branch below.
        if (this.widzialny && (Org.PozYou.y >= (this.trans.position.y - 0.5f) && !this.uciekl)) {
            this.StartCoroutine(this.Move());
            this.GetComponent<Rigidbody>().isKinematic = false;
        }
        else if (!this.widzialny) {
            // Off camera the body is made kinematic, so physics does not move it.
            this.GetComponent<Rigidbody>().isKinematic = true;
        }
        else if (Org.PozYou.y <= (this.trans.position.y - 0.5f) && !this.uciekl) {
            this.uciekl = true;
            this.GetComponent<Rigidbody>().isKinematic = true;
            this.StartCoroutine(this.Wylacz());
        }
    }

    public virtual void OnBecameInvisible () {
        this.widzialny = false;
        this.KontGame.SetActive(false);
    }

    public virtual void OnBecameVisible () {
        this.widzialny = true;
        this.KontGame.SetActive(true);
    }

    /// <summary>
    /// Returns the enemy to its Awake position and restores every movement, attack and escape flag,
    /// along with the walking animation.
    /// </summary>
    public virtual void Resetowanie () {
        this.trans.localPosition = this.transPocz;
        this.lewo = true;
        this.prawo = false;
        this.animBlok = false;
        this.pizgnieta = false;
        this.zabijaczka.SetActive(false);
        this.widze = this.a = false;
        this.GetComponent<Rigidbody>().isKinematic = false;
        this.udezam = false;
        this.speed = 0.4f;
        this.animBlok = false;
        this.Anim.Play("Bidzie");
        this.uciekl = false;
    }

    /// <summary>
    /// Runs only while pizgnieta is set. sId steps 0→1, 1→2, 2→3 and 3→1 to choose the clip.
    /// zabijaczka is enabled for 0.1 s.
    /// </summary>
    public virtual IEnumerator Udezenie () {
        if (this.pizgnieta) {
            if (this.sId < 3) {
                this.sId = (this.sId + 1);
            }
            else {
                this.sId = 1;
            }
            if (this.sId == 1) {
                this.audioS.GetComponent<AudioSource>().clip = this.AKungFu1;
            }
            else {
                if (this.sId == 2) {
                    this.audioS.GetComponent<AudioSource>().clip = this.AKungFu2;
                }
                else {
                    if (this.sId == 3) {
                        this.audioS.GetComponent<AudioSource>().clip = this.AKungFu3;
                    }
                }
            }
            this.audioS.GetComponent<AudioSource>().pitch = 1;
            this.audioS.GetComponent<AudioSource>().Play();
            this.pizgnieta = false;
            this.zabijaczka.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            this.zabijaczka.SetActive(false);
            yield break;
        }
    }

    public virtual IEnumerator Move () {
        // If this call takes the attack branch, its own translate happens only after the 1.5 s
        // wait. Calls started meanwhile skip the branch and move at speed 0.
        if (this.widze && !this.animBlok) {
            this.udezam = true;
            this.animBlok = true;
            this.widze = false;
            this.Anim.Play("BHit");
            this.speed = 0;
            yield return new WaitForSeconds(1.5f);
            this.udezam = false;
            this.speed = 0.4f;
            this.animBlok = false;
            this.Anim.Play("Bidzie");
        }
        // Udezenie is started on every Move call but does nothing unless pizgnieta is set.
        this.StartCoroutine(this.Udezenie());
        if (this.lewo && !this.prawo) {
            this.trans.Translate((-(this.speed) * Time.deltaTime), 0, 0);
            if (!this.udezam && !this.odwrocona) {
                this.odwrocona = true;
                this.Kont.LocRotY(180);
            }
        }
        else {
            if (!this.lewo && this.prawo) {
                this.trans.Translate(this.speed * Time.deltaTime, 0, 0);
                if (!this.udezam && this.odwrocona) {
                    this.odwrocona = false;
                    this.Kont.LocRotY(0);
                }
            }
        }
        // The sensors are off from 0.1 s to 0.4 s. Because Move starts every frame, the blink
        // repeats about every 0.4 s.
        if (this.a) {
            yield break;
        }
        this.a = true;
        yield return new WaitForSeconds(0.1f);
        this.czujka.SetActive(false);
        this.czujka2.SetActive(false);
        this.czujka3.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        this.czujka.SetActive(true);
        this.czujka2.SetActive(true);
        this.czujka3.SetActive(true);
        this.a = false;
    }

    public virtual IEnumerator Wylacz () {
        yield return new WaitForSeconds(1.0f);
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Clears the movement flags and hides the enemy. The position is restored only by Resetowanie.
    /// </summary>
    public virtual void Dostalem () {
        this.lewo = true;
        this.prawo = false;
        this.animBlok = false;
        this.pizgnieta = false;
        this.a = false;
        this.GetComponent<Rigidbody>().isKinematic = false;
        this.gameObject.SetActive(false);
        Org.soundPlup = true;
    }

    public virtual void OnTriggerEnter ( Collider other  )   {
        // Reacts only to layer 10, and only while this object is active.
        if ((((other).gameObject.layer) == 10 && this.gameObject.activeSelf)) {
            this.Dostalem();
        }
    }
}
