/*
 * Opens the Play Game Services achievements screen on click, but only when the player is already
 * signed in; a click while signed out does nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btn_achiv : MonoBehaviour
{
    private bool poczka;

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        if (Prime31.PlayGameServices.isSignedIn())
        {
            Prime31.PlayGameServices.showAchievements();
        }
    }

    private IEnumerator pocz()
    {
        poczka = true;
        yield return new WaitForSeconds(1);

        poczka = false;
    }
}
