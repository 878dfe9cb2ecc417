/*
 * Runs a coin that first heads for a random point near where it is and then homes in on
 * Org.PozYou. Move must be run as a coroutine, and nothing in this class starts it. Each frame,
 * the target slides from randPoz to the player as skala1 grows. When the coin arrives or about one
 * second passes, it deactivates, adds to Org.destrScore and calls Org.AddKase. Setting blok ends
 * the loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class moneta2 : MonoBehaviour {
  public Transform trans;
  public float poczekaj = 1f;
  public bool blok;
  public bool a;
  public float odleglosc = 100f;
  public Vector3 randPoz;
  public float speedo = 5f;
  public float newX;
  public float newY;
  public float speedT;
  public float skala1;
  public float speed2;
  public float liczenieCzas;
  // Use this for initialization
  public moneta2() {
  }
  public virtual void Start() {
    trans = gameObject.transform;
  }
  // Update is called once per frame
  public virtual void Update() {
  }
  public virtual IEnumerator Move () {
    // The a flag makes the random start point be picked only once, even if Move is started again.
    if(!a) {
      if(trans == null) {
        trans = gameObject.transform;
      }
      a = true;
      // The x and y offsets are each drawn from -2.01 to 2.34.
      randPoz = new Vector3(trans.position.x + UnityEngine.Random.Range( - 2.01f, 2.34f), trans.position.y + UnityEngine.Random.Range( - 2.01f, 2.34f), trans.position.z);
      speedT = UnityEngine.Random.Range(0.01f, 0.34f);
      speedT = 5f;
    }
    while(!blok) {
      odleglosc = (Org.PozYou - trans.position).sqrMagnitude;
      skala1 = skala1 + 1.5f * Time.deltaTime;
      liczenieCzas = liczenieCzas + 0.5f * Time.deltaTime;
      // Mathf.Lerp clamps its weight to 1. With skala1 growing 1.5 per second, the target is the
      // player alone after about 0.67 s.
      newX = Mathf.Lerp(randPoz.x, Org.PozYou.x, skala1);
      newY = Mathf.Lerp(randPoz.y, Org.PozYou.y, skala1);
      speedo = Mathf.Lerp(speedT, 10f, skala1);
      trans.position = Vector3.Lerp(trans.position, new Vector3(newX, newY, randPoz.z), speedo * Time.deltaTime);
      if(speedo > 0.01f) {
        speedo =  speedo - 0.5f;
      }
      // A squared distance below 0.4 means the coin is within about 0.63 units. Alternatively,
      // liczenieCzas passes 0.5 after one second at 0.5 per second.
      if(odleglosc < 0.4f && skala1 > 0.9f || liczenieCzas > 0.5f) {
        gameObject.SetActive(false);
        liczenieCzas = 0f;
        Org.destrScore++;
        blok = true;
        Org.AddKase();
      }
      yield return null;
    }
  }
}
