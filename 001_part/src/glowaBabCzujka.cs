/*
 * Acts as a head sensor on a BabciaN. A layer-10 or layer-20 trigger notifies the parent and hides
 * the sensor. On layer 10 it also sends "ZBabC" back to the hitting object when
 * Org.instance.YouSkr is set. On layer 20, a hitter tagged "Bo" counts toward mission 24 if that
 * mission was drawn and is unfinished.
 */
using UnityEngine;

public class glowaBabCzujka : MonoBehaviour {
    public BabciaN matka;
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

            // The message goes only while YouSkr is assigned. A null reference means the message
            // is skipped.
            if(Org.instance.YouSkr != null)
            {
                other.gameObject.SendMessage("ZBabC");
            }

        }else if(other.gameObject.layer == 20)
        {
            matka.Dostalem();
            gameObject.SetActive(false);

            // Only layer-20 hitters tagged "Bo" count. wylok limits the count to one per hit, even
            // for duplicate entries.
            if(other.gameObject.tag =="Bo")
            {
                for(int i = 0; i <= Achiv.instance.WylosowaneMis.Length -1; i++)
                {
                    if( Achiv.instance.WylosowaneMis[i] == 24 && Achiv.instance.MisjeDoOsiag[24] == false && wylok == false)
                    {
                        Mision24();
                        wylok = true;
                    }
                }
            }
        }
    }
    public virtual void Dostalem()
    {

        matka.Dostalem();
        gameObject.SetActive(false);

    }

    public virtual void Mision24()
    {
        Org.instance.Mision24 += 1;

        // Three counted hits complete mission 24 and save the completion array.
        if(Org.instance.Mision24 >= 3)
        {
            Achiv.instance.MisjeDoOsiag[24] = true;
            Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
        }
    }
}
