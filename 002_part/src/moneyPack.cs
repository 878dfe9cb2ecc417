/*
 * Holds a group of coin objects and their moneta components so they can be shown and restored
 * together, or all hidden. Awake fills monSkr index by index from Obiekty, so each object must
 * carry a moneta.
 */
using System.Collections;
using UnityEngine;

public class moneyPack : MonoBehaviour
{
    public GameObject[] Obiekty;

    public moneta[] monSkr;

    public bool reset;

    public bool wylacz;

    public virtual void Awake()
    {
        if (Obiekty.Length > 0)
        {
            monSkr = new moneta[Obiekty.Length];
            for (int i = 0; i <= Obiekty.Length - 1; i++)
                monSkr[i] = (moneta) Obiekty[i].GetComponent(typeof(moneta));
        }
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator Reset()
    {
        if (Obiekty.Length > 0)
        {
            int x = 0;
            while (x <= Obiekty.Length - 1)
            {
                Obiekty[x].SetActive(true);
                // Waiting a frame after activation lets a coin that was never active run Start,
                // which sets the fields its Reset uses.
                yield return null;
                monSkr[x].Reset();
                x++;
            }
        }
    }

    public virtual void Wylacz()
    {
        if (Obiekty.Length > 0)
            for (int i = 0; i <= Obiekty.Length - 1; i++)
                Obiekty[i].SetActive(false);
    }

    public virtual void Main()
    {
    }
}
