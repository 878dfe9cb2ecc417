/*
 * Makes a coin fly to the player once it is picked up. When a collider on layer 13 enters its
 * trigger, it removes its own Collider and Rigidbody and sets przyciagaj, so Update calls Move
 * each frame. Move pulls it toward Org.PozYou until it is close or a timer runs out. Koniec then
 * deactivates the coin and calls Org.AddKase. Separately, Kurtyna resets the sphere radius from
 * Org.MonKolSiz about once per second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class MonetaR : MonoBehaviour {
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
  public float liczenieCzas;
  // Use this for initialization
  public MonetaR() {
  }
  public virtual void Start() {
    trans = gameObject.transform;
    myKol = (SphereCollider) gameObject.GetComponent(typeof(SphereCollider));
    StartCoroutine(Kurtyna());
    speed = 10f;
  }
  /// <summary>
  /// Kurtyna waits one second and then starts a fresh copy of itself through Przekaznik and
  /// Przekaznik2. The radius is therefore set again every second while the object is active.
  /// </summary>
  public virtual IEnumerator Kurtyna () {
    myKol.radius = Org.MonKolSiz;
    yield return  new WaitForSeconds(1f);
    Przekaznik();
  }
  public virtual void Przekaznik() {
    Przekaznik2();
  }
  public virtual void Przekaznik2() {
    StartCoroutine(Kurtyna());
  }
  // Update is called once per frame
  public virtual void Update() {
    if(przyciagaj) {
      Move();
    }
  }
  public virtual void Move() {
    odleglosc = (Org.PozYou - trans.position).sqrMagnitude;
    // The coin keeps its own z. At speed 10 and a 0.016 s frame, it covers 16% of the remaining
    // gap each frame.
    trans.position = Vector3.Lerp(trans.position, new Vector3(Org.PozYou.x, Org.PozYou.y, trans.position.z), speed * Time.deltaTime);
    // The timer grows by 0.5 per second, so it passes 0.5 after about one second of pulling.
    // Koniec then runs even if the coin is still far away.
    liczenieCzas += 0.5f * Time.deltaTime;
    if((odleglosc <= 0.05f) && zebrany || liczenieCzas > 0.5f) {
      Koniec();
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
      Destroy(gameObject.GetComponent<Collider>());
      Destroy(gameObject.GetComponent<Rigidbody>());
      liczenieCzas = 0f;
      przyciagaj = true;
    }
  }
}
