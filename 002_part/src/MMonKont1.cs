/*
 * Moves a pool of coin objects to one point and resets the state of each one's paired moneta3
 * entry there.
 */
using UnityEngine;
using Boo.Lang;

public class MMonKont1 : MonoBehaviour {
	
	public GameObject[] monetki;
	public moneta3[] moneta2S;
	public float newX;
	public float newY;
	public float skala1;
	public virtual  void  Start (){
	}
	
	public virtual  void  Update (){
	}
	
	/// <summary>
	/// Entry str of moneta2S is paired with monetki[str], so moneta2S must be at least as long as
	/// monetki. Each coin keeps its own z.
	/// </summary>
	public virtual  void  Rozbij ( Vector3 poz  ){
		
		for(int str=0; str<= monetki.Length-1; str++){
			monetki[str].transform.position = new Vector3(poz.x,poz.y,monetki[str].transform.position.z); 
			monetki[str].SetActive(true);
			moneta2S[str].blok=false;
			moneta2S[str].a=false;
			moneta2S[str].speedo=5;
			moneta2S[str].skala1=0;
			moneta2S[str].speed2 =2;
			

			
		}
	}
}
