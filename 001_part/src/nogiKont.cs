/*
 * Each frame, passes 0 or 180 to ExtensionMethods.LocRotY for this transform, depending on
 * yosS.mOnRight. yosS must be assigned, or Update throws.
 */
using UnityEngine;


[System.Serializable]
public class nogiKont : MonoBehaviour {
  public You yosS;
  public Transform trans;
  public nogiKont() {
  }
  public virtual void Start() {
    trans = gameObject.transform;
  }
  public virtual void Update() {
    Move();
  }
  public virtual void Move() {
    if(yosS.mOnRight) {
      ExtensionMethods.LocRotY(trans, 0f);
    } else {
      ExtensionMethods.LocRotY(trans, 180f);
    }
  }
}
