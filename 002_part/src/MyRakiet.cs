/*
 * Shows one of two object sets at start: when Rakieta2 is false, every object in Fioletowa is
 * deactivated; otherwise every object in Zielona is.
 */
using UnityEngine;

public class MyRakiet : MonoBehaviour
{
    public bool Rakieta2;

    public GameObject[] Zielona;

    public GameObject[] Fioletowa;

    // Use this for initialization
    public virtual void Start()
    {
        if (!Rakieta2)
        {
            for (int i = 0; i <= Fioletowa.Length - 1; i++) Fioletowa[i].SetActive(false);
        }
        else
        {
            for (int i = 0; i <= Zielona.Length - 1; i++) Zielona[i].SetActive(false);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
