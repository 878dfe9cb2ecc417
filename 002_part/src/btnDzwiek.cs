/*
 * Toggles Org.Sound. Belka is visible while sound is on, the new value is saved under "SoundS" and
 * Org.SoundObsl is called to apply it.
 */
using UnityEngine;

[System.Serializable]
public class btnDzwiek : MonoBehaviour
{
	public GameObject Belka;
	
	public virtual void Start()
	{
		// Matches the bar to the stored flag when the button appears.
		if(Org.Sound == false)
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
		if(Org.Sound == false)
		{
			Org.Sound = true;
			Org.SoundObsl();
			
			Save.SaveBool("SoundS", Org.Sound);
			
			Belka.SetActive(true);
		}
		else
		{
			Org.Sound = false;
			Belka.SetActive(false);
			
			Org.SoundObsl();
			Save.SaveBool("SoundS", Org.Sound);
		}
	}
	
	public virtual void Main()
	{
	}
}
