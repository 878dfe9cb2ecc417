/*
 * On Start, deactivates every Fioletowa object, or every Zielona object when Rakieta2 is set. The
 * other array is left as it is.
 */
using UnityEngine;

[System.Serializable]
public class MyRakiet : MonoBehaviour {
  public bool Rakieta2;
  public GameObject[] Zielona;
  public GameObject[] Fioletowa;
  // Use this for initialization
  public MyRakiet() {
  }
  public virtual void Start() {
    if(!Rakieta2) {
      for(int i = 0; i <= Fioletowa.Length - 1; i++) {
        Fioletowa[i].SetActive(false);
      }
    } else {
      for(int i = 0; i <= Zielona.Length - 1; i++) {
        Zielona[i].SetActive(false);
      }
    }
  }
  // Update is called once per frame
  public virtual void Update() {}
}
