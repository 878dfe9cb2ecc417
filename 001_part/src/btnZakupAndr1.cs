/*
 * Sends a purchase request, as the Kupuje message with idZakupu, to AndrObj when clicked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btnZakupAndr1 : MonoBehaviour
{
    public int idZakupu;
    public GameObject AndrObj;

    public bool pocz;

    // Use this for initialization
    void Start()
    {
    }

    void OnClick()
    {
        // pocz blocks repeated clicks: after a send, further clicks are ignored until Poczekajka
        // clears the flag one second later.
        if (!pocz)
        {
            AndrObj.SendMessage("Kupuje", idZakupu);
            pocz = true;
            StartCoroutine(Poczekajka());
        }
    }

    private IEnumerator Poczekajka()
    {
        yield return new WaitForSeconds(1);
        pocz = false;
    }
}
