/*
 * Shows a hit popup and keeps it pinned over a world point for five seconds. D plays an alarm
 * whose pitch rises with Org.hiyPolic, writes that value to two labels, activates the next
 * CzapPolic entry at the hit point and kicks it upward, then sets TargetS and obliczaj so
 * LateUpdate keeps moving the popup. After the wait, D clears obliczaj and hides both this object
 * and the CzapPolic entry it used. The menu's language index decides which of the two label sets
 * appears.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

[Serializable]
public class HitCombo : MonoBehaviour
{

    public Vector3 TargetS;

    public Camera worldCamera;

    public Camera guiCamera;

    public Transform trans;

    public bool obliczaj;

    public GameObject sourceA;

    public AudioClip AlarmSource;

    public UILabel numerL;

    public GameObject partikle;

    public Org OrgS;

    public GameObject[] CzapPolic;

    public int wybrCzapka;

    public UILabel numerLLeng;

    public GameObject LengObj;

    public GameObject obj1;

    public GameObject obj2;

    public GameObject obj3;

    public virtual void Awake()
    {
        trans = transform;
    }

    public virtual void Update()
    {
    }

    public virtual void LateUpdate()
    {
        if (obliczaj)
        {
            
            // Viewport coordinates mean the same thing for both cameras, so projecting through
            // worldCamera and back through guiCamera puts the popup over TargetS. Only X and Y are
            // written, so the popup's own Z depth stays as it was.
            var obPoz = worldCamera.WorldToViewportPoint(TargetS);
            obPoz = guiCamera.ViewportToWorldPoint(obPoz);

            trans.PosY(obPoz.y); trans.PosX(obPoz.x);
        }


    }

    public virtual IEnumerator D(Vector3 tt)
    {
        sourceA.GetComponent<AudioSource>().clip = AlarmSource;
        // The pitch grows with the count: a value of 3 gives .5 + 3/2.5 = 1.7.
        sourceA.GetComponent<AudioSource>().pitch = .5f + Org.hiyPolic / 2.5f;
        sourceA.GetComponent<AudioSource>().Play();

        numerL.text = Org.hiyPolic.ToString();
        numerLLeng.text = Org.hiyPolic.ToString();
        if (Org.hiyPolic == 3) OrgS.PolicTrzy = true;
        if (OrgS.PolicPiec) OrgS.PolicTrzy = true;

       
        // The index cycles 0→1→2→0, so CzapPolic needs at least three entries. A stored value
        // above 2 also resets to 0.
        if (OrgS.czapPolicId <= 1)
        {
            OrgS.czapPolicId++;
        }
        else
        {
            OrgS.czapPolicId = 0;
        }

        Org.destrScore += 20;

        CzapPolic[OrgS.czapPolicId].SetActive(true);
        // Saved for the cleanup after the wait. Because it is a field, a later call to D replaces
        // it.
        wybrCzapka = OrgS.czapPolicId;

        CzapPolic[OrgS.czapPolicId].transform.position = tt;
        // Clearing the velocity first means every launch gets the same upward impulse, whatever
        // the entry was doing before.
        CzapPolic[OrgS.czapPolicId].GetComponent<Rigidbody>().velocity = Vector3.zero;
        CzapPolic[OrgS.czapPolicId].GetComponent<Rigidbody>().AddForce(new Vector3(0, 2, 0), ForceMode.Impulse);


        TargetS = tt;
        obliczaj = true;

        GetComponent<Animation>().Play();
        LengObj.SetActive(false);
        // Index 0 shows obj1–obj3. Any other index shows LengObj instead and grows it from 0.1 to
        // 1.4 with an elastic ease that ignores time scale.
        if (Org.instance.ObslMenuS.WybranyJezyk == 0)
        {
            obj1.SetActive(true);
            obj2.SetActive(true);
            obj3.SetActive(true);

        }
        else if (Org.instance.ObslMenuS.WybranyJezyk != 0)
        {
            obj1.SetActive(false);
            obj2.SetActive(false);
            obj3.SetActive(false);
            LengObj.SetActive(true);
            LengObj.transform.localScale = new Vector3(.1f, .1f, .1f);
            iTween.ScaleTo(LengObj, iTween.Hash("y", 1.4f,"x", 1.4f, "z", 1.4f, "time", 1.5f, "islocal", true, "easetype", "easeOutElastic", "ignoretimescale", true));
        }

        // This wait uses scaled time, so pausing time scale stretches how long the popup stays up.
        yield return new WaitForSeconds(5);

        obliczaj = false;
        gameObject.SetActive(false);
        CzapPolic[wybrCzapka].SetActive(false);
    }

}
