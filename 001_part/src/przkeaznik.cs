/*
 * Hands the arriving object's You component and transform to wannaS, sets its teraz flag, then
 * deactivates itself.
 */
using UnityEngine;

[System.Serializable]
public class przkeaznik : MonoBehaviour {
public wanna wannaS;
public GameObject Player;

public virtual void  Start (){
	
}

public virtual void  Update (){
	
}

public virtual void  WWannie ( GameObject x  ){
	wannaS.Player = (You)x.GetComponent(typeof(You));
	wannaS.PlayTr = x.transform;
	wannaS.teraz = true;
	gameObject.SetActive(false);
	}	
}
