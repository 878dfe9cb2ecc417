/*
 * A blast that grows to scala over speed seconds and then destroys itself. If it touches something
 * on layer 13 first, it calls HalkIn on the player script and destroys itself at once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class boomHalk : MonoBehaviour
{
	//------DICONST----------------
	public float speed;
	public float scala;
	
	public boomHalk()
	{
		speed = 0.5f;
		scala = 2;
		
	}
	
	public virtual IEnumerator Start()
	{
		// The tween time equals the wait below, so the blast is destroyed just as it reaches full
		// size.
		iTween.ScaleTo(gameObject, new Hashtable(){{"x", scala },{"y", scala },{"z", scala },{"time",  speed}});
		yield return new WaitForSeconds(speed);
		Destroy(gameObject);
	}
	
	//---------------------UPDATE----------------
	
		public virtual void Update()
	{
	}

	//--------TRIGGERS----------
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.layer == 13)
		{
			// The null check keeps the blast from failing when there is no player script.
			if(Org.instance.YouSkr != null)
				Org.instance.YouSkr.HalkIn();
			
			Destroy(gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}
