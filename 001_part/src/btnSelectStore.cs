using UnityEngine;

public class btnSelectStore : MonoBehaviour
{
    public Store storeS;
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Raises Store.Select so the store acts on the current item.
    /// </summary>
    void OnClick()
    {
        storeS.Select = true;
    }
}
