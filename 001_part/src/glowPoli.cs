/*
 * Acts as a hit sensor on a Pol. A layer-10 trigger notifies the parent Pol and hides this sensor.
 * While Org.instance.JestUfo is set, the same hit also counts toward mission 30 if that mission
 * was drawn and is not yet done.
 */
using UnityEngine;

public class glowPoli : MonoBehaviour {
    public Pol matka;
    // Use this for initialization
    public virtual void Start () {
		
    }
	
    public virtual void OnTriggerEnter(Collider other)
    {
        bool wylok = false;
        if(other.gameObject.layer == 10 )
        {
            matka.Dostalem();
            gameObject.SetActive(false);

            if(Org.instance.JestUfo == true)
            {
                for(int i = 0; i <= Achiv.instance.WylosowaneMis.Length -1; i++)
                {
                    // wylok makes the mission count at most once per hit, even if 30 appears
                    // several times in WylosowaneMis.
                    if( Achiv.instance.WylosowaneMis[i] == 30 && Achiv.instance.MisjeDoOsiag[30] == false && wylok == false)
                    {
                        Mision30();
                        wylok = true;
                    }
                }
            }

        }
    }
    /// <summary>
    /// This is separate from the trigger path: it sets the parent's dostalem field instead of
    /// calling its Dostalem method.
    /// </summary>
    public virtual void Dostalem()
    {

        matka.dostalem = true;
        gameObject.SetActive(false);

    }

    public virtual void Mision30()
    {
        Org.instance.Mision30 += 1;

        // After ten counted hits the mission is marked done, and the whole completion array is
        // saved.
        if(Org.instance.Mision30 >= 10)
        {
            Achiv.instance.MisjeDoOsiag[30] = true;
            Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
        }
    }
}
