/*
 * On click, sets the info flag on the linked Store and then deactivates this button's own
 * GameObject.
 */
using UnityEngine;

[System.Serializable]
public class btnInfoStore : MonoBehaviour
{
    public Store storeS;

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        storeS.info = true;
        gameObject.SetActive(false);
    }
}
