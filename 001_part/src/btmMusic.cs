/*
 * Toggles Org.Music on click, shows Belka only while music is on, calls Org.SoundObsl and stores
 * the flag under "MusicM".
 */
using UnityEngine;

public class btmMusic : MonoBehaviour
{
    public GameObject Belka;

    // Use this for initialization
    void Start()
    {
        if (Org.Music == false)
        {
            Belka.SetActive(false);
        }
        else
        {
            Belka.SetActive(true);
        }
    }

    void OnClick()
    {
        if (Org.Music == false)
        {
            // The flag is set before SoundObsl and saving, so both see the new value.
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
}
