/*
 * Holds an Achiv reference. Start only waits 1.8 seconds, and Awake and ZapiszAchivAndroid have
 * empty bodies.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class mojGameCenter : MonoBehaviour {
  public Achiv AchivSkr;
  // Use this for initialization
  public mojGameCenter() {
  }
  public virtual void Awake() {
  }
  public virtual IEnumerator Start() {
    yield return  new WaitForSeconds(1.8f);
  }
  public virtual void ZapiszAchivAndroid() {
  }
}
