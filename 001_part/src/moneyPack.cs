/*
 * Groups a set of moneta coins. Awake caches each object's moneta component in monSkr, in the same
 * order as Obiekty. Reset reactivates the coins and resets them. Wylacz deactivates them all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class moneyPack : MonoBehaviour {
  public GameObject[] Obiekty;
  public moneta[] monSkr;
  public bool reset;
  public bool wylacz;
  // Use this for initialization
  public moneyPack() {
  }
  public virtual void Awake() {
    // With an empty Obiekty array, monSkr stays as it was. Reset and Wylacz then do nothing.
    if(Obiekty.Length > 0) {
      monSkr = new moneta[Obiekty.Length];
      for(int i = 0; i <= Obiekty.Length - 1; i++) {
        monSkr[i] = (moneta) Obiekty[i].GetComponent(typeof(moneta));
      }
    }
  }
  public virtual void Start() {
  }
  // Update is called once per frame
  public virtual void Update() {}
  public virtual IEnumerator Reset () {
    if(Obiekty.Length > 0) {
      for(int i = 0; i <= Obiekty.Length - 1; i++) {
        Obiekty[i].SetActive(true);
        // Waiting one frame lets a newly activated coin run Start, which assigns the trans and
        // myKol that moneta.Reset uses. Because of this, the coins come back at the rate of one
        // per frame.
        yield return null;
        monSkr[i].Reset();
      }
    }
  }
  public virtual void Wylacz() {
    if(Obiekty.Length > 0) {
      for(int i = 0; i <= Obiekty.Length - 1; i++) {
        Obiekty[i].SetActive(false);
      }
    }
  }
}
