/*
 * When an object on layer 13 enters this trigger, the linked Homer's widze flag is set to true.
 */
using UnityEngine;

[System.Serializable]
public class czujnik : MonoBehaviour {


	public Homer skr;
	
	public virtual void  Start (){


	}
	

	public virtual void  OnTriggerEnter ( Collider other  ){


		if(other.gameObject.layer == 13)
		{

			skr.widze = true;

		}
	}

}
