/*
 * Drives one fish. Loop steers it each frame toward a randomly offset point around Target, or away
 * from the player while fleeing. Loop2 takes up Treser.WybTarget when it changes and picks new
 * offsets once the fish arrives. FixedUpdate turns the fish away from obstacles and sets stop,
 * which pauses steering until poczekaj clears it. Update moves it along local X, or nudges it back
 * inside Treser's bounds. Coming near the player makes it collected through Dostalem; coming near
 * Treser.ZlaRybka makes it eaten through Dostalem2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rybka : MonoBehaviour
{
    public Transform trans;

    public LayerMask maska;

    public bool koniec;

    public bool stop;

    public Transform newTargetObj;

    public Transform Target;

    public float dot;

    public Vector3 rotate;

    public float randLiczba;

    public float randLiczba2;

    public float speed;

    public float speed2;

    public bool pocz;

    public float odleglosc;

    public float odlegloscTar;

    public float OdlZla;

    public bool uciekaj;

    public bool pocz2;

    public float RandPoz;

    public float RandPoz2;

    public bool newTarget;

    private Transform widzianyTarget;

    public TresRybek Treser;

    public GameObject[] sprity;

    public AudioClip SmierAudioClip;

    public bool zabita;

    public GameObject Partikle;

    public rybka()
    {
    }

    public virtual void Start()
    {
        RandPoz = UnityEngine.Random.Range(-2.23f, 2.25f);
        RandPoz2 = UnityEngine.Random.Range(-2.23f, 2.25f);
        trans = transform;
        StartCoroutine(Loop());
        StartCoroutine(Loop2());
        // Range(0, 3) yields 0, 1 or 2, so sprity needs at least three entries.
        int rand = UnityEngine.Random.Range(0, 3);
        sprity[rand].SetActive(true);
        SmierAudioClip = Treser.AudioRybka;
    }

    public virtual void FixedUpdate()
    {
        var forward = trans.TransformDirection(Vector3.right);
        Debug.DrawRay(trans.position, forward, Color.green, 0.2f);
        RaycastHit hit = default(RaycastHit);
        // Casts 0.2 units along local right, the direction Move travels, against the layers in
        // maska only.
        if (Physics.Raycast(trans.position, forward, out hit, 0.2f, maska))
        {
            Vector3 worldPoint = hit.point - trans.position;
            worldPoint = worldPoint.normalized;
            float angle = Vector3.Angle(trans.up, hit.normal.normalized);
            int rand = UnityEngine.Random.Range(1, 4);
            if (rand == 1)
                angle = angle;
            else if (rand == 2)
                angle += 180;
            else if (rand == 3)
                angle = Vector3.Angle(hit.normal, trans.position);
            var qua2 = Quaternion.AngleAxis(angle, new Vector3(0, 0, 1));
            trans.rotation = qua2 * trans.rotation;
            // Setting stop freezes steering in Loop; Loop then starts poczekaj, which clears it
            // after a short delay.
            stop = true;
        }
    }

    public virtual void Update()
    {
        // Only one axis is corrected per frame, by 0.1 units, with X checked before Y, until the
        // fish is back inside the box.
        if (trans.position.x > Treser.PozXLewo && trans.position.x < Treser.PozXPrawo && trans.position.y < Treser.PozYgora && trans.position.y > Treser.PozYdol)
        {
            Move();
            return;
        }
        if (trans.position.x < Treser.PozXLewo)
        {
            float x = trans.position.x + 0.1f;
            Vector3 pozycjaLewo = trans.position;
            pozycjaLewo.x = x;
            trans.position = pozycjaLewo;
        }
        else if (trans.position.x > Treser.PozXPrawo)
        {
            float x = trans.position.x - 0.1f;
            Vector3 pozycjaPrawo = trans.position;
            pozycjaPrawo.x = x;
            trans.position = pozycjaPrawo;
        }
        else if (trans.position.y > Treser.PozYgora)
        {
            float y = trans.position.y - 0.1f;
            Vector3 pozycjaGora = trans.position;
            pozycjaGora.y = y;
            trans.position = pozycjaGora;
        }
        else if (trans.position.y < Treser.PozYdol)
        {
            float y = trans.position.y + 0.1f;
            Vector3 pozycjaDol = trans.position;
            pozycjaDol.y = y;
            trans.position = pozycjaDol;
        }
    }

    public virtual void Move()
    {
        // A fish being pulled away after a kill no longer swims on its own.
        if (!zabita)
            trans.Translate(new Vector3(speed2 * Time.deltaTime, 0, 0));
    }

    public virtual IEnumerator Dostalem()
    {
        bool chech_1 = true;
        zabita = true;
        // Only this kill path credits Org.AddKase; Dostalem2 does not.
        Org.AddKase();
        int naliczaj = default(int);
        // Pulls the fish toward the player for 15 frames, with a lerp factor of 8*deltaTime,
        // before removing it.
        while (zabita == chech_1)
        {
            gameObject.transform.position = Vector3.Lerp(transform.position, Org.PozYou, 8 * Time.deltaTime);
            naliczaj++;
            if (naliczaj == 15)
            {
                break;
            }
            yield return null;
        }
        Destroy(gameObject);
        // Destroy is deferred to the end of the frame, so trans is still readable here.
        Instantiate(Partikle, trans.position, trans.rotation);
        if (Treser.liczRybki == chech_1)
            Treser.LiczRybkiF();
    }

    public virtual IEnumerator Dostalem2()
    {
        bool chech_1 = true;
        zabita = true;
        int naliczaj = default(int);
        while (zabita == chech_1)
        {
            // Same as Dostalem but pulls toward ZlaRybka for 10 frames and plays the death sound
            // instead of crediting Org.
            gameObject.transform.position = Vector3.Lerp(transform.position, Treser.ZlaRybka.position, 7 * Time.deltaTime);
            naliczaj++;
            if (naliczaj == 10)
            {
                break;
            }
            yield return null;
        }
        Destroy(gameObject);
        Org.SoundPokol(SmierAudioClip);
        Instantiate(Partikle, trans.position, trans.rotation);
        yield break;
    }

    public virtual IEnumerator Loop()
    {
        bool itIsTrue_1 = true;
        // Starting Dostalem runs it up to its first yield, which sets zabita and so ends this loop
        // after the current frame.
        while (!koniec && !zabita)
        {
            odleglosc = Vector3.Distance(trans.position, Org.PozYou);
            if (Treser.ZlaRybka != null)
            {
                OdlZla = Vector3.Distance(trans.position, Treser.ZlaRybka.position);
                if (OdlZla < 0.45f)
                    StartCoroutine(Dostalem2());
            }
            // The 0.73 to 1.3 band is tested first, so uciekaj clears only at 1.3 or more, and
            // only once Poczekaj2 has finished.
            if (odleglosc < 0.7f)
                StartCoroutine(Dostalem());
            else if (odleglosc > 0.73f && odleglosc < 1.3f)
            {
                uciekaj = true;
                if (!pocz2)
                {
                    StartCoroutine(Poczekaj2());
                    yield return null;
                }
            }
            else if (odleglosc > 1 && !pocz2)
                uciekaj = false;
            if (!stop)
            {
                Vector3 kierunek;
                if (!uciekaj)
                {
                    // odlegloscTar feeds NadPredkosci and Loop2's arrival check.
                    odlegloscTar = Vector3.Distance(trans.position, new Vector3(Target.position.x + RandPoz, Target.position.y + RandPoz2, Target.position.z));
                    kierunek = new Vector3(Target.position.x + RandPoz, Target.position.y + RandPoz2, Target.position.z) - trans.position;
                }
                else
                    kierunek = trans.position - Org.PozYou;
                rotate = Quaternion.LookRotation(kierunek).eulerAngles;
                var forward = trans.TransformDirection(Vector3.right);
                Vector3 NewRot = default(Vector3);
                Vector3 NewRot3 = default(Vector3);
                NewRot.x = trans.eulerAngles.x;
                NewRot.y = trans.eulerAngles.y;
                // LookRotation of a direction in the XY plane gives yaw 90 when it points to +X
                // and 270 when it points to -X, with the vertical angle in rotate.x. Example: for
                // (1,1,0), rotate = (315, 90, 0), so z = 360 - 315 = 45. For (-1,1,0), yaw is 270,
                // so z = 315 - 180 = 135. Local right then points along the direction, plus the
                // randLiczba2 wobble.
                if (rotate.y <= 100)
                    NewRot.z = 360 - rotate.x + randLiczba2;
                else
                    NewRot.z = rotate.x - 180 + randLiczba2;
                NewRot3 = NewRot;
                // Picks a new target speed before the heading is applied.
                NadPredkosci();
                float noweZ = NewRot3.z;
                Vector3 katy = trans.eulerAngles;
                katy.z = noweZ;
                trans.eulerAngles = katy;
            }
            // The pocz guard keeps only one poczekaj running.
            if (stop == itIsTrue_1 && !pocz)
                StartCoroutine(poczekaj());
            // Runs even while stop is set, so speed2 and the wobble keep drifting.
            DodawaniePreksoci();
            yield return null;
        }
    }

    public virtual IEnumerator Loop2()
    {
        while (!koniec)
        {
            float Rand3 = UnityEngine.Random.Range(0.26f, 0.38f);
            yield return new WaitForSeconds(Rand3);
            // Polled every 0.26 to 0.38 s. After a target change, the fish waits a random 0.16 to
            // 2.28 s, halts, and then adopts the new target.
            if (widzianyTarget != Treser.WybTarget)
            {
                widzianyTarget = Treser.WybTarget;
                // Unity's bool conversion is false for a null or destroyed object.
                newTarget = (bool)Treser.WybTarget;
                float Rand4 = UnityEngine.Random.Range(0.16f, 2.28f);
                yield return new WaitForSeconds(Rand4);
                speed2 = 0;
                Target = Treser.WybTarget;
            }
            // On arriving within 1 unit of the offset point, the fish halts and picks a fresh
            // offset, so it wanders around the target. It does not re-pick while the flee timer is
            // running.
            if (odlegloscTar < 1 && !pocz2)
            {
                speed2 = 0;
                RandPoz = UnityEngine.Random.Range(-2.231f, 2.252f);
                RandPoz2 = UnityEngine.Random.Range(-2.231f, 2.252f);
            }
        }
    }

    public virtual void NadPredkosci()
    {
        bool itIsTrue_1 = true;
        int rand = UnityEngine.Random.Range(0, 10);
        // There is a 1 in 10 chance per call to re-roll the heading wobble to between about -60
        // and 61 degrees.
        if (rand == 3)
            randLiczba = UnityEngine.Random.Range(-60.23f, 61.24f);
        if (rand == 8 && !(odlegloscTar <= 3))
            speed = UnityEngine.Random.Range(0.23f, 3.24f);
        else if (odlegloscTar < 3 && !uciekaj)
            speed = UnityEngine.Random.Range(0.23f, 1.24f);
        else if (rand == 8 && uciekaj == itIsTrue_1)
            speed = UnityEngine.Random.Range(1.23f, 3.24f);
    }

    public virtual void DodawaniePreksoci()
    {
        // randLiczba2 and speed2 chase their targets by small random steps each frame, by up to 5
        // degrees and 0.1 speed. This makes turns and speed changes gradual.
        if (randLiczba2 > randLiczba)
            randLiczba2 -= UnityEngine.Random.Range(0.0001f, 5f);
        else
            randLiczba2 += UnityEngine.Random.Range(0.0001f, 5f);
        if (speed2 > speed)
            speed2 -= UnityEngine.Random.Range(0.001f, 0.1f);
        else
            speed2 += UnityEngine.Random.Range(0.001f, 0.1f);
    }

    public virtual IEnumerator Poczekaj2()
    {
        // While pocz2 is set, uciekaj cannot clear and Loop2 does not re-pick offsets, so fleeing
        // lasts at least 0.4 to 1.25 s.
        pocz2 = true;
        float Rand3 = UnityEngine.Random.Range(0.4f, 1.25f);
        yield return new WaitForSeconds(Rand3);
        pocz2 = false;
    }

    public virtual IEnumerator poczekaj()
    {
        if (!pocz)
        {
            // Gives the fish speed 1 to move off the obstacle before steering resumes after 0.4 to
            // 0.95 s.
            pocz = true;
            speed2 = 1;
            float Rand3 = UnityEngine.Random.Range(0.4f, 0.95f);
            yield return new WaitForSeconds(Rand3);
            stop = false;
            pocz = false;
        }
    }

    public virtual void Main()
    {
    }
}
