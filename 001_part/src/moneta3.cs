/*
 * Moves a coin from Update on every frame, so it starts homing as soon as it is enabled. On the
 * first frame it takes a start point 0.5 above itself. The target then slides toward Org.PozYou as
 * skala1 grows 1.5 per second. When the coin is close or one second has passed, it deactivates and
 * calls Org.AddKase.
 */
using UnityEngine;

[System.Serializable]
public class moneta3 : MonoBehaviour {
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
  public moneta3() {
  }
  public virtual void Start() {
    trans = gameObject.transform;
  }
  // Update is called once per frame
  public virtual void Update() {
    Move();
  }
  public virtual void Move() {
    if(!a) {
      a = true;
      // The a flag keeps randPoz fixed after the first frame. For the rest of the flight only the
      // blend weight changes.
      randPoz = new Vector3(trans.position.x, trans.position.y + 0.5f, trans.position.z);
      speedT = UnityEngine.Random.Range(0.01f, 0.34f);
      speedT = 2f;
    }
    if(blok) {
    } else {
      odleglosc = (Org.PozYou - trans.position).sqrMagnitude;
      skala1 += 1.5f * Time.deltaTime;
      liczenieCzas += 0.5f * Time.deltaTime;
      newX = Mathf.Lerp(randPoz.x, Org.PozYou.x, skala1);
      newY = Mathf.Lerp(randPoz.y, Org.PozYou.y, skala1);
      speedo = Mathf.Lerp(speedT, 10f, skala1);
      trans.position = Vector3.Lerp(trans.position, new Vector3(newX, newY, randPoz.z), speedo * Time.deltaTime);
      if(speedo > 0.01f) {
        speedo -= 0.5f;
      }
      // A squared distance of 0.3 means about 0.55 units. skala1 passes 0.9 after 0.6 s, and
      // liczenieCzas passes 0.5 after 1 s.
      if(odleglosc < 0.3f && skala1 > 0.9f || liczenieCzas > 0.5f) {
        gameObject.SetActive(false);
        liczenieCzas = 0f;
        Org.AddKase();
      }
    }
  }
}
