/*
 * On click, shows the leaderboards if the player is signed in to Play Game Services; otherwise it
 * starts sign-in and does not open the boards on that click.
 */
using UnityEngine;

[System.Serializable]
public class btnLead : MonoBehaviour
{
    public End EndS;

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        if (!Prime31.PlayGameServices.isSignedIn())
        {
            Prime31.PlayGameServices.authenticate();
        }
        else
        {
            Prime31.PlayGameServices.showLeaderboards();
        }
    }
}
