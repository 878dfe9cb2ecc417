/*
 * Toggles Org.Music. Belka is visible while music is on, the new value is saved under "MusicM" and
 * Org.SoundObsl is called to apply it.
 */
using UnityEngine;

[System.Serializable]
public class btmMusic : MonoBehaviour
{
	public GameObject Belka;
	
	public virtual void Start()
	{
		// Matches the bar to the stored flag when the button appears.
		if(Org.Music == false)
		{
			Belka.SetActive(false);
		}
		else
		{
			Belka.SetActive(true);
		}
	}
	
	public virtual void OnClick()
	{
		if(Org.Music == false)
		{
			Org.Music = true;
			Belka.SetActive(true);
			
			Save.SaveBool("MusicM", Org.Music);
			
			Org.SoundObsl();
		}
		else
		{
			Org.Music = false;
			Belka.SetActive(false);
			
			Org.SoundObsl();
			Save.SaveBool("MusicM", Org.Music);
		}
	}
	
	public virtual void Main()
	{
	}
}
