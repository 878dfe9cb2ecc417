/*
 * When a collider on physics layer 13 enters this trigger, sends that object the TrzepBabci
 * message.
 */
using UnityEngine;
[System.Serializable]
public class trzepniecieB : MonoBehaviour {
public bool a;
public virtual void  Start (){
}
public virtual void  Update (){
}
public virtual void  OnTriggerEnter ( Collider other  ){
if(other.gameObject.layer == 13 )
    other.gameObject.SendMessage("TrzepBabci");
}
public virtual void Main () {
}
}
