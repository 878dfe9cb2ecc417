/*
 * Takes a body out of the water when it enters this trigger. For a layer-13 collider, it sets
 * poczekaj for 0.3 s. On first contact it stores that object, its You component and its Rigidbody.
 * Then NAdWoda clears JestemWWodzie, disables You and turns gravity on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class nadBas : MonoBehaviour {
  public bool poczekaj;
  public You YouS;
  public GameObject Player;
  public bool wWodzie;
  public Rigidbody rig;
  public nadBas() {
  }
  public virtual void Start() {}
  public virtual IEnumerator Poczekaj () {
    yield return new WaitForSeconds(0.3f);
    poczekaj = false;
  }
  // Update is called once per frame
  public virtual void Update() {}
  public virtual void OnTriggerEnter(Collider other) {
    if(other.gameObject.layer == 13) {
      poczekaj = true;
      StartCoroutine(Poczekaj());
      // Only the first layer-13 object is cached. Later entries by other objects still act on that
      // first Player.
      if(Player == null) {
        Player = other.gameObject;
        YouS = (You) Player.GetComponent(typeof(You));
        rig = Player.GetComponent<Rigidbody>();
      }
      if(YouS != null) {
        NAdWoda();
      }
    }
  }
  public virtual void NAdWoda() {
    YouS.JestemWWodzie = false;
    YouS.enabled = false;
    Player.GetComponent<Rigidbody>().useGravity = true;
  }
}
