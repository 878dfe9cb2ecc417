/*
 * Shows a pop-up counter at a point in the world and launches one of three objects from that
 * point. D plays an alarm whose pitch rises with Org.hiyPolic and writes that count to both
 * labels. It then cycles the shared OrgS.czapPolicId, launches the matching CzapPolic object
 * upward and turns on tracking. While tracking is on, LateUpdate places the pop-up over TargetS in
 * the GUI camera's space. After five seconds D turns tracking off and hides both the pop-up and
 * the launched object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HitCombo : MonoBehaviour {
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
        // Cached so LateUpdate does not fetch the transform every frame.
        trans = transform;
    }
    public virtual void Update () {

    }

    public virtual void LateUpdate()
    {
        var tak = true;
        if (obliczaj == tak)
        {
            // The point goes through viewport coordinates, which run 0..1 across each camera, so
            // it lands on the same screen spot in the GUI camera's world. Only x and y are copied,
            // so the pop-up keeps its own depth.
            Vector3 a = worldCamera.WorldToViewportPoint(TargetS);
            a = guiCamera.ViewportToWorldPoint(a);
            Vector3 d = trans.position;
            d.y = a.y;
            trans.position = d;

            Vector3 i = trans.position;
            i.x = a.x;
            trans.position = i;

        }


    }

    public virtual IEnumerator D(Vector3 tt)
    {
        sourceA.GetComponent<AudioSource>().clip = AlarmSource;
        // For example, with hiyPolic 3 the pitch is 0.5 + 3/2.5 = 1.7.
        sourceA.GetComponent<AudioSource>().pitch = .5f + Org.hiyPolic / 2.5f;
        sourceA.GetComponent<AudioSource>().Play();
        numerL.text = Org.hiyPolic.ToString();
        numerLLeng.text = Org.hiyPolic.ToString();

        if (Org.hiyPolic == 3)
            OrgS.PolicTrzy = true;

        if (Org.hiyPolic == 5)
            OrgS.PolicPiec = true;

        // Steps the shared index 0→1→2→0, so CzapPolic needs at least three entries.
        if (OrgS.czapPolicId <= 1)
        {
            OrgS.czapPolicId = OrgS.czapPolicId + 1;
        }else
            OrgS.czapPolicId = 0;

        Org.destrScore += 20;
        CzapPolic[OrgS.czapPolicId].SetActive(true);
        // Keeps the index this call launched, for the hide step after the wait, because
        // OrgS.czapPolicId is shared and may move on.
        wybrCzapka = OrgS.czapPolicId;
        CzapPolic[OrgS.czapPolicId].transform.position = tt;
        // Clearing leftover motion first gives every launch the same 2-unit upward impulse.
        CzapPolic[OrgS.czapPolicId].GetComponent<Rigidbody>().velocity = Vector3.zero;
        CzapPolic[OrgS.czapPolicId].GetComponent<Rigidbody>().AddForce(new Vector3(0,2,0), ForceMode.Impulse);

        TargetS = tt;
        obliczaj = true;
        GetComponent<Animation>().Play();

       
            LengObj.SetActive(false);

          if (Org.instance.ObslMenuS.WybranyJezyk == 0)
            {
            
                obj1.SetActive(true);
                obj2.SetActive(true);
                obj3.SetActive(true);
            }else if (Org.instance.ObslMenuS.WybranyJezyk != 0)
            {
                obj1.SetActive(false);
                obj2.SetActive(false);
                obj3.SetActive(false);
                LengObj.SetActive(true);

                // Starts at one tenth size and grows elastically to 1.4 over 1.5 seconds,
                // unaffected by the time scale.
                LengObj.transform.localScale = new Vector3(.1f, .1f, .1f);
                iTween.ScaleTo(LengObj, iTween.Hash("y",1.4f, "x", 1.4f,"z", 1.4f, "time", 1.5f, "islocal", true, "easetype", "easeOutElastic", "ignoretimescale", true));
            }

        // This wait runs on scaled time, unlike the tween above.
        yield return new WaitForSeconds(5);
        obliczaj = false;
        gameObject.SetActive(false);
        CzapPolic[wybrCzapka].SetActive(false);
    }
}
