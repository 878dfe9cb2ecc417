/*
 * Tints the referenced tk2d sprite green once, on start.
 */
using UnityEngine;
[System.Serializable]
public class ttes : MonoBehaviour {
public tk2dSprite sp;
public virtual void  Start (){
sp.color = Color.green;
}
public virtual void  Update() {
}
public virtual void Main () {
}
}
