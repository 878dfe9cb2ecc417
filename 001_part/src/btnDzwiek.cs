/*
 * Toggles Org.Sound on click, shows Belka only while sound is on, calls Org.SoundObsl and stores
 * the flag under "SoundS".
 */
using UnityEngine;

public class btnDzwiek : MonoBehaviour
{
    public GameObject Belka;
    // Use this for initialization
    void Start()
    {
        // Start only syncs Belka with the stored flag; nothing is saved here.
        if (Org.Sound == false)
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
        if (Org.Sound == false)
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
}
