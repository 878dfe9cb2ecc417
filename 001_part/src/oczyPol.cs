/*
 * Relays trigger contacts to an EnemyNew: layer 13 sets skr.widze, and while widze is unset, any
 * other collider outside layers 10 and 14 flips skr's lewo/prawo direction.
 */
using System;
using UnityEngine;

[Serializable]
public class oczyPol : MonoBehaviour
{
    public EnemyNew skr;
    public bool pocz;

    public virtual void  Start (){
		
		
	}

    public virtual void  Update (){
		
		
	}

    public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.gameObject.layer == 13)
		{ skr.widze = true;}
		
		else if (other.gameObject.layer != 13 && skr.widze != true && other.gameObject.layer != 14 && other.gameObject.layer !=10){
		print("widzePoli");
			// Only prawo without lewo switches to lewo; every other combination, including both
			// false, ends with prawo set.
			if(skr.prawo && !skr.lewo){
				skr.lewo = true;
				skr.prawo = false;
			}else
			{
				skr.lewo = false;
				skr.prawo = true;	
			}	
		}
		
	}
}
