/*
 * Slides a purchase card in and out and shows one of four offers on it. WysIn snaps karta to local
 * y 800 and tweens it down to 44.71602 over half a second, then activates only the offer matching
 * id 1 to 4. WysOut tweens the card back up over 0.4 seconds, then stops the tween and deactivates
 * this panel. Both tweens ignore the time scale, and wysun records whether the card is out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class PanelZakupow : MonoBehaviour
{
    public GameObject karta;
    public bool wysun;

    public bool test = false;
    public bool test2 = false;

    public int zakupNr;
    public GameObject ZakupSmall_1;
    public GameObject ZakupLarge_2;
    public GameObject ZakupMega_3;
    public GameObject ZakupRemove_4;

    // Start is called before the first frame update
    public virtual void Start()
    {

    }

    // Update is called once per frame
    public virtual void Update()
    {

    }

    /// <summary>
    /// An id outside 1 to 4 still slides the card in but leaves the four offer objects as they
    /// were.
    /// </summary>
    public virtual void WysIn(int id)
    {
        // Resetting the start position first makes every call animate from the same place, even if
        // an earlier tween left the card partway.
        karta.transform.locPosY(800f);
        iTween.MoveTo(karta, iTween.Hash("y", 44.71602f, "time", 0.5f, "islocal", true, "easetype", "easeOutQuad", "ignoretimescale", true));

        wysun = true;

        if (id == 1)
        {
            ZakupSmall_1.SetActive(true);
            ZakupLarge_2.SetActive(false);
            ZakupMega_3.SetActive(false);
            ZakupRemove_4.SetActive(false);
        }
        else if (id == 2)
        {
            ZakupSmall_1.SetActive(false);
            ZakupLarge_2.SetActive(true);
            ZakupMega_3.SetActive(false);
            ZakupRemove_4.SetActive(false);
        }
        else if (id == 3)
        {
            ZakupSmall_1.SetActive(false);
            ZakupLarge_2.SetActive(false);
            ZakupMega_3.SetActive(true);
            ZakupRemove_4.SetActive(false);
        }
        else if (id == 4)
        {
            ZakupSmall_1.SetActive(false);
            ZakupLarge_2.SetActive(false);
            ZakupMega_3.SetActive(false);
            ZakupRemove_4.SetActive(true);
        }

    }

    public virtual IEnumerator WysOut()
    {
        iTween.MoveTo(karta, iTween.Hash("y", 800, "time", 0.4f, "islocal", true, "easetype", "easeInOutQuad", "ignoretimescale", true));
        wysun = false;

        // The wait matches the 0.4-second tween, so the panel is deactivated only after the card
        // has moved away.
        yield return new WaitForSeconds(0.4f);
        iTween.Stop(karta);

        this.gameObject.SetActive(false);
    }
}
