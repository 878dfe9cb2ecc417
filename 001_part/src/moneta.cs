/*
 * Defines a reusable coin. On Start it stores its SphereCollider in the first empty slot of
 * Org.instance.MonetyLista. When a layer-13 collider enters its trigger, it runs the Move
 * coroutine toward Org.PozYou, then deactivates and calls Org.AddKase. Reset, which moneyPack
 * calls, restores its start position, its radius and its collider. Collecting it also counts down
 * the coins of its dom.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class moneta : MonoBehaviour {
  public float odleglosc;
  public bool zebrany;
  public bool przyciagaj;
  public float speed = 5f;
  public bool odliczaj;
  public Transform trans;
  public Vector3 pozPoczatek;
  public float time = 0.1f;
  public SphereCollider myKol;
  public bool reset;
  public dom MojDom;
  public float liczenieCzas;
  // Use this for initialization
  public moneta() {
  }
  public virtual void Start() {
    trans = gameObject.transform;
    pozPoczatek = trans.localPosition;
    myKol = (SphereCollider) gameObject.GetComponent(typeof(SphereCollider));
    speed = 10f;
    myKol.radius = Org.MonKolSiz;
    // The break claims only one slot. If every slot is already filled, the collider is not
    // registered.
    for(int i = 0; i <= Org.instance.MonetyLista.Length - 1; i++) {
      if(Org.instance.MonetyLista[i] == null) {
        Org.instance.MonetyLista[i] = myKol;
        break;
      }
    }
  }
  // Update is called once per frame
  public virtual void Update() {
  }
  public virtual void Reset() {
    przyciagaj = false;
    zebrany = false;
    trans.localPosition = pozPoczatek;
    myKol.radius = Org.MonKolSiz;
    myKol.enabled = true;
  }
  public virtual IEnumerator Move() {
    while(przyciagaj) {
      odleglosc = (Org.PozYou - trans.position).sqrMagnitude;
      trans.position = Vector3.Lerp(trans.position, new Vector3(Org.PozYou.x, Org.PozYou.y, trans.position.z), speed * Time.deltaTime);
      liczenieCzas = liczenieCzas + 0.5f * Time.deltaTime;
      // Koniec clears przyciagaj, so the while loop ends on its next check.
      if((odleglosc <= 0.05f) && zebrany || liczenieCzas > 0.5f) {
        Koniec();
      }
      yield return null;
    }
  }
  public virtual void Koniec() {
    gameObject.SetActive(false);
    zebrany = false;
    przyciagaj = false;
    Org.AddKase();
  }
  public virtual void OnTriggerEnter(Collider other) {
    if(other.gameObject.layer == 13 && !zebrany) {
      zebrany = true;
      // Making the body kinematic and disabling the collider stops physics from pushing the coin
      // during the pull. Together with the zebrany check, it also stops the trigger from firing
      // twice.
      GetComponent<Rigidbody>().isKinematic = true;
      myKol.enabled = false;
      liczenieCzas = 0f;
      przyciagaj = true;
      StartCoroutine(Move());
      if(MojDom != null) {
        // The count is only decremented while positive, so it never drops below zero. For example,
        // 1 becomes 0, and then dawaj is set unless podlogaDotknieta is true.
        if(0f < MojDom.LiczbaMonetTemp) {
          MojDom.LiczbaMonetTemp--;
        }
        if(MojDom.LiczbaMonetTemp <= 0f && !MojDom.podlogaDotknieta) {
          MojDom.dawaj = true;
        }
      }
    }
  }
}
