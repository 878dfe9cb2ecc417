/*
 * Lets the player pick up objects on layer 12. While the player carries nothing, the trigger
 * records the touching object and sets widzeObiekt. WysylajInfoOobiekcie hands that object to the
 * nosidlo and sets nosze.
 */
using UnityEngine;

[System.Serializable]
public class Chwytak : MonoBehaviour
{
	public PlayerMoj SPlayer;
	
	public nosidlo Snosiedlo;
	
	public GameObject obiekt;
    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
	
	public virtual void  OnTriggerEnter(Collider other)
    {
		if(other.gameObject.layer==12)
		{
			// Once nosze is true, entering and leaving objects are ignored, so obiekt keeps the
			// carried object.
			if(!SPlayer.nosze)
			{
				SPlayer.widzeObiekt=true;	
				obiekt=other.gameObject;
			}
		}
    }

	public virtual void OnTriggerExit(Collider other)
	{	
		if(other.gameObject.layer==12)
		{
			if(!SPlayer.nosze)
			{
				SPlayer.widzeObiekt=false;	
				obiekt=null;
			}
		}
	}
	
	public virtual void WysylajInfoOobiekcie()
	{
		Snosiedlo.obiekt=obiekt;
		SPlayer.nosze=true;
	}
}
