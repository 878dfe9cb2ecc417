/*
 * A patrolling enemy that walks between xL and xR, turns its model and sensor when its direction
 * changes, and can attack or be killed. Awake records the start position and direction so that
 * Restart can return the enemy to them. Move runs every frame and stands still while atakuje or
 * zabita is set. The Atakuj coroutine sets atakuje and enables zabijak for a short window.
 * Dostalem plays the kill sound, spawns particles and may count toward mission 31.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class BabciaN : MonoBehaviour {
    public bool ideWprawo;
    /// <summary>
    /// The starting direction, copied from ideWprawo in Awake so that Restart can restore it after
    /// the patrol has changed direction.
    /// </summary>
    public bool SZedlR;
    public Transform trans;
    /// <summary>
    /// These patrol bounds are compared against localPosition.x in Move: at or past xL the enemy
    /// turns right, and at or past xR it turns left.
    /// </summary>
    public float xL;
    public float xR;
    /// <summary>
    /// Units per second, scaled by Time.deltaTime; for example, at speed 1 and 60 fps each frame
    /// moves about 0.0167.
    /// </summary>
    public float speed = 1f;
    public Animation Anim;
    public Transform animKont;
    public GameObject partikle;
    public Vector3 pozPocz;
    public bool reset;
    public GameObject glowa;
    public Transform czujnik;
    public GameObject czujnikObj;
    public bool widze;
    public bool dostalem;
    public bool atakuje;
    /// <summary>
    /// The direction the model currently faces, kept apart from ideWprawo so that Move rotates
    /// animKont and moves czujnik only when the two differ.
    /// </summary>
    bool AnimWPrawo;
    public GameObject zabijak;
    public bool zabita;
    public GameObject baPartikle;
    public Transform Glowa;
    public GameObject SourceA;
    public AudioClip SoundKill;
    public AudioClip SoundHit;

    // Use this for initialization
    public virtual void Awake () {
        // Awake runs before Start and before any movement, so this captures the untouched start
        // position.
        this.pozPocz = this.transform.localPosition;
        this.SZedlR = this.ideWprawo;
    }

    // Use this for initialization
    public virtual void Start () {
        this.trans = this.transform;
        this.Anim.CrossFade("Bidzie");
        // Lines the model and the sensor offset (+0.2 facing right, -0.2 facing left) up with the
        // starting direction.
        if (this.ideWprawo == true) {
            if (this.animKont.localRotation.y == 180) {
                this.AnimWPrawo = true;
                this.animKont.LocRotY(0);
                this.czujnik.locPosX(0.2f);
            }
        }
        if (this.ideWprawo == false) {
            if (this.animKont.localRotation.y == 0) {
                this.AnimWPrawo = false;
                this.animKont.LocRotY(180);
                this.czujnik.locPosX(-0.2f);
            }
        }
        // The hit object stays off until the attack window in Atakuj.
        this.zabijak.SetActive(false);
    }

    // Update is called once per frame
    public virtual void Update () {
        this.Move();
    }

    public virtual void Restart () {
        this.reset = false;
        this.widze = false;
        this.zabita = false;
        // Restart restores the flags, the position and the starting direction, then repeats
        // Start's facing setup.
        this.ideWprawo = this.SZedlR;
        this.trans.localPosition = this.pozPocz;
        this.glowa.SetActive(true);
        this.zabijak.SetActive(false);
        this.Anim.CrossFade("Bidzie");
        this.czujnikObj.SetActive(true);
        this.atakuje = false;
        if (this.ideWprawo == true) {
            if (this.animKont.localRotation.y == 180) {
                this.AnimWPrawo = true;
                this.animKont.LocRotY(0);
                this.czujnik.locPosX(0.2f);
            }
        }
        if (this.ideWprawo == false) {
            if (this.animKont.localRotation.y == 0) {
                this.AnimWPrawo = false;
                this.animKont.LocRotY(180);
                this.czujnik.locPosX(-0.2f);
            }
        }
    }

    public virtual void Move () {
        // The bounds are checked before stepping, so the step in this frame already goes in the
        // new direction.
        if (this.trans.localPosition.x <= this.xL) {
            this.ideWprawo = true;
        }
        if (this.trans.localPosition.x >= this.xR) {
            this.ideWprawo = false;
        }
        // Movement freezes while the enemy is attacking or dead.
        if (this.ideWprawo == true && !this.atakuje && !this.zabita) {
            this.trans.PosX((this.trans.position.x + (this.speed * Time.deltaTime)));
        }
        else {
            if (this.ideWprawo == false && !this.atakuje && !this.zabita) {
                this.trans.PosX((this.trans.position.x - (this.speed * Time.deltaTime)));
            }
        }
        // Facing is skipped once the enemy is dead, so the body keeps its last orientation.
        if (this.ideWprawo == true && this.AnimWPrawo == false && !this.zabita) {
            this.AnimWPrawo = true;
            this.animKont.LocRotY(0);
            this.czujnik.locPosX(0.2f);
        }
        else {
            if (this.ideWprawo == false && this.AnimWPrawo == true && !this.zabita) {
                this.AnimWPrawo = false;
                this.animKont.LocRotY(180);
                this.czujnik.locPosX(-0.2f);
            }
        }
    }

    public virtual void Dostalem () {
        // Makes Mision31 run at most once per kill, even if 31 appears several times in
        // WylosowaneMis.
        bool a = false;
        this.SourceA.GetComponent<AudioSource>().clip = this.SoundKill;
        this.SourceA.GetComponent<AudioSource>().pitch = 1;
        this.SourceA.GetComponent<AudioSource>().Play();
        this.zabita = true;
        UnityEngine.Object.Instantiate(this.partikle, this.trans.position, this.trans.rotation);
        this.Anim.CrossFade("Bzabita");
        this.glowa.SetActive(false);
        // A kill counts only while mission 31 is unfinished and 31 is among the missions in
        // WylosowaneMis.
        if (Achiv.instance.MisjeDoOsiag[31] == false) {
            for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++) {
                if (Achiv.instance.WylosowaneMis[i] == 31 && Achiv.instance.MisjeDoOsiag[31] == false && !a) {
                    this.Mision31();
                    a = true;
                }
            }
        }
        this.StartCoroutine(this.CurtynaDost());
    }

    public virtual void Mision31 () {
        // A kill counts only when WybranySPlayerObj[10] is set. When the counter goes from 19 to
        // 20, the mission is marked done and the whole array is saved.
        if (Org.instance.WybranySPlayerObj[10]) {
            Org.instance.Mision31++;
            if (Org.instance.Mision31 >= 20) {
                Achiv.instance.MisjeDoOsiag[31] = true;
                Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
            }
        }
    }

    public virtual IEnumerator CurtynaDost () {
        // The head particle comes 0.5 s after death and appears 0.5 above Glowa.
        yield return new WaitForSeconds(0.5f);
        UnityEngine.Object.Instantiate(this.baPartikle, new Vector3(this.Glowa.position.x, this.Glowa.position.y + 0.5f, this.Glowa.position.z), this.Glowa.rotation);
    }

    /// <summary>
    /// Timeline: at 0 s the attack animation plays and the enemy stops; at 0.2 s the sound plays
    /// and zabijak turns on; at 0.7 s zabijak turns off and the sensor turns back on; at 1.2 s
    /// walking resumes, but only if the enemy is still alive.
    /// </summary>
    public virtual IEnumerator Atakuj () {
        if (!this.zabita) {
            this.atakuje = true;
            if (!this.zabita) {
                this.Anim.CrossFade("BHit");
            }
            yield return new WaitForSeconds(0.2f);
            this.SourceA.GetComponent<AudioSource>().clip = this.SoundHit;
            this.SourceA.GetComponent<AudioSource>().pitch = 1;
            this.SourceA.GetComponent<AudioSource>().Play();
            this.zabijak.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            this.zabijak.SetActive(false);
            this.czujnikObj.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            if (!this.zabita) {
                this.Anim.CrossFade("Bidzie");
                this.atakuje = false;
            }
            yield break;
        }
    }
}
