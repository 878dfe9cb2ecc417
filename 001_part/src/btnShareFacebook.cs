/*
 * Picks the label of the share button from saved state. Start reads the FZszerowany flag through
 * Load.LoadBool and shows napisNorm when it is set, otherwise napisZszeruj. Exactly one of the two
 * labels is left active.
 */
using UnityEngine;

[System.Serializable]
public class btnShareFacebook : MonoBehaviour
{
    public Org OrgS;

    private float nagroda = 500;

    public string screenshotFilename = "someScreenshot.png";

    public Texture2D tex;

    public GameObject napisZszeruj;
    public GameObject napisNorm;

    public bool FZszerowany;

    public szereFb skr;

    // Use this for initialization
    public virtual void Start()
    {
        // The flag is read only once in Start, so a later change to the saved value does not
        // switch the labels here.
        FZszerowany = Load.LoadBool("FZszerowany");
        if (FZszerowany)
        {
            napisZszeruj.SetActive(false);
            napisNorm.SetActive(true);
        }
        else
        {
            napisNorm.SetActive(false);
            napisZszeruj.SetActive(true);
        }
    }
}
