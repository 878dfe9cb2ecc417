/*
 * Shows a star rating. Spr turns on every star up to index wyb and turns off the rest.
 */
using UnityEngine;

public class gwUnlock : MonoBehaviour
{
    public GameObject[] Gwiazdki;

    // Use this for initialization
    public virtual void Start ()
    {

    }
	
    // Update is called once per frame
    public virtual void Update ()
    {

    }

    public virtual void Spr(int wyb)
    {

        for(int i = 0; i <= Gwiazdki.Length -1; i++)
        {

            if(Gwiazdki[i] != null)
            {
                // Example: with three stars and wyb = 1, stars 0 and 1 are shown and star 2 is
                // hidden. A negative wyb hides all stars. Null entries are skipped.
                if(i <= wyb)
                {
                    Gwiazdki[i].SetActive(true);

                }else
                {
                    Gwiazdki[i].SetActive(false);
                }

            }

        }
    }
}
