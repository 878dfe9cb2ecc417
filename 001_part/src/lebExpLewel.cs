using UnityEngine;
using System;

[System.Serializable]
public class lebExpLewel : MonoBehaviour {
public UILabel lewelExp;
public UILabel TotalCoiins;
public Org OrgS;
public lebExpLewel () 
 	{
        
    }
	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){

      // Both labels refresh every frame from OrgS, which must be assigned in the inspector.
      lewelExp.text =  OrgS.YourLevel.ToString ();
	TotalCoiins.text = OrgS.TotalCoins.ToString ();
	}

}
