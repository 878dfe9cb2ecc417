/*
 * WWannie passes a player object to wannaS by storing its You component and transform there and
 * setting teraz, then deactivates this object.
 */
using UnityEngine;

public class przkeaznik : MonoBehaviour {
	public wanna wannaS;
	public GameObject Player;
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
	}
	
	public virtual void WWannie(GameObject x){
		wannaS.Player = (You)x.GetComponent(typeof(You));
		wannaS.PlayTr = x.transform;
		wannaS.teraz = true;
		this.gameObject.SetActive(false);
		
	}
} 
