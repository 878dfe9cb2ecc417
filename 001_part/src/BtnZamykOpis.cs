/*
 * On click, sends the "ZamykOpis" message to the store object's scripts.
 */
using UnityEngine;

public class BtnZamykOpis : MonoBehaviour
{
    public GameObject storeObj;
    // Use this for initialization
    void Start()
    {

    }
    void OnClick()
    {
        storeObj.SendMessage("ZamykOpis");
    }
}
