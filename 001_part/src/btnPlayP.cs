/*
 * Resumes play from the pause screen, undoing what btnpauza.OnClick sets up. It restores the
 * player's velocity saved by the pause button and clears Org.Pauza. It then slides this button,
 * the end button and the mission panel away. After 0.2 s it hides the buttons, shows the pause
 * button again and plays the plop clip.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btnPlayP : MonoBehaviour
{
    public GameObject PauzaBtn;
    public GameObject KoniecBtn;
    public GameObject sourceA;

    public AudioClip AudioPlop;
    public bool pocz;
    public bool rozw;
    public GameObject MisionObj;

    public virtual void Start()
    {
    }

    public virtual IEnumerator OnClick()
    {
        if (Org.instance.YouSkr != null)
        {
            if (Org.instance.PlayerWgrze != null)
            {
                // Velocity is restored only under the same test used when it was saved: gravity on
                // and not kinematic.
                if (Org.instance.PlayerWgrze.GetComponent<Rigidbody>().useGravity && !Org.instance.PlayerWgrze.GetComponent<Rigidbody>().GetComponent<Rigidbody>().isKinematic)
                {
                    Org.instance.PlayerWgrze.GetComponent<Rigidbody>().velocity = PauzaBtn.GetComponent<btnpauza>().predkosc;
                }
            }
        }

        MisionObj.SetActive(false);
        Org.Pauza = false;
        // The tweens use unscaled time because of ignoretimescale, so they animate regardless of
        // Time.timeScale; the buttons return to x 0 and the panel slides out to x -500.
        iTween.MoveTo(gameObject, new System.Collections.Hashtable { { "x", 0 }, { "time", 0.2f }, { "islocal", true }, { "easetype", "easeInOutQuad" }, { "ignoretimescale", true } });
        iTween.MoveTo(KoniecBtn, new System.Collections.Hashtable { { "x", 0 }, { "time", 0.2f }, { "islocal", true }, { "easetype", "easeInOutQuad" }, { "ignoretimescale", true } });
        iTween.MoveTo(MisionObj, new System.Collections.Hashtable { { "x", -500 }, { "time", 0.4f }, { "islocal", true }, { "easetype", "easeInOutQuad" }, { "ignoretimescale", true } });

        // Waits for the 0.2 s button slides to finish before deactivating the buttons and
        // restoring the pause button.
        yield return new WaitForSeconds(0.2f);
        gameObject.SetActive(false);
        KoniecBtn.SetActive(false);
        PauzaBtn.SetActive(true);
        sourceA.GetComponent<AudioSource>().clip = AudioPlop;
        sourceA.GetComponent<AudioSource>().Play();
    }
}
