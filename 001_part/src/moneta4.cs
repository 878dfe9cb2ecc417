/*
 * Works like moneta3, but it stays idle until dawaj is set from outside, and it starts from a
 * point one unit below itself. It is also faster. skala1 grows 5 per second, so the target is the
 * player alone after 0.2 s, and the timeout comes after 0.5 s. On finishing, it clears dawaj and
 * puts itself back at its stored local position before calling Org.AddKase.
 */
using UnityEngine;

[System.Serializable]
public class moneta4 : MonoBehaviour {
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
  public Vector3 myLokPoz;
  public bool dawaj;

  // Use this for initialization
  public moneta4() {
  }
  public virtual void Start() {
    trans = gameObject.transform;
    myLokPoz = trans.localPosition;
  }
  // Update is called once per frame
  public virtual void Update() {
    Move();
  }
  public virtual void Move() {
    // No movement happens until something sets dawaj.
    if(dawaj) {
      if(!a) {
        a = true;
        randPoz = new Vector3(trans.position.x, trans.position.y - 1f, trans.position.z);
        speedT = UnityEngine.Random.Range(0.01f, 0.34f);
        speedT = 5f;
      }
      if(blok) {
      } else {
        odleglosc = (Org.PozYou - trans.position).sqrMagnitude;
        skala1 += 5f * Time.deltaTime;
        liczenieCzas += 1f * Time.deltaTime;
        newX = Mathf.Lerp(randPoz.x, Org.PozYou.x, skala1);
        newY = Mathf.Lerp(randPoz.y, Org.PozYou.y, skala1);
        speedo = Mathf.Lerp(speedT, 10f, skala1);
        trans.position = Vector3.Lerp(trans.position, new Vector3(newX, newY, randPoz.z), speedo * Time.deltaTime);
        if(speedo > 0.01f) {
          speedo -= 0.5f;
        }
        if(odleglosc < 0.4f && skala1 > 0.9f || liczenieCzas > 0.5f) {
          gameObject.SetActive(false);
          liczenieCzas = 0f;
          dawaj = false;
          // Restoring the local position lets the coin start again from its original spot.
          // However, a and skala1 keep their values, so a later run reuses the first randPoz and
          // the full blend weight.
          trans.localPosition = myLokPoz;
          				Org.AddKase();
        }
      }
    }
  }
}
