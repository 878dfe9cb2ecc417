/*
 * Slides the karta panel in and out with iTween, with wysun true while it is shown. WysOut must
 * run as a coroutine and deactivates this object when the exit slide ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class panExir : MonoBehaviour {
    public GameObject karta;
    public bool wysun;
    public bool test;
    public bool test2;

    // Use this for initialization
    public virtual void Start() {

    }

    // Update is called once per frame
    public virtual void Update() {

       

    }

    public virtual void WysIn() {
        // Snapping to local Y 800 first makes each slide-in start from the same point.
        ExtensionMethods.locPosY(karta.transform, 800);
        iTween.MoveTo(karta, (new Hashtable() { { "y", 44.71602f }, { "time", .5f }, { "islocal", true }, { "easetype", "easeOutQuad" }, { "ignoretimescale", true } }));
        wysun = true;
    }

    public virtual IEnumerator WysOut() {
        iTween.MoveTo(karta, (new Hashtable() { { "y", 800 }, { "time", .4f }, { "islocal", true }, { "easetype", "easeInOutQuad" }, { "ignoretimescale", true } }));
        wysun = false;
        // Real time ignores timescale, as the tween does, so the 0.4 s wait still ends while the
        // game is paused.
        float koniec = Time.realtimeSinceStartup + .4f;
        while (Time.realtimeSinceStartup < koniec) yield return null;
        iTween.Stop(karta);
        gameObject.SetActive(false);
    }

}
