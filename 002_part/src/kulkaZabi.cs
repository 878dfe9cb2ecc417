/*
 * When a layer 13 object enters, it notifies YouSkr, may complete mission 33, and then hides
 * itself.
 */
using UnityEngine;

public class kulkaZabi : MonoBehaviour
{
    public GameObject empty;
    public bool sprawdzaj;

    public void Start () {

    }

    public void Update () {

    }

    public void Dostalem () {
        gameObject.SetActive(false);
    }

    public void OnTriggerEnter (Collider other) {

        if(other.gameObject.layer == 13){

            if(Org.instance.YouSkr != null){
                Org.instance.YouSkr.Dostalem(gameObject);
                bool kulk = false;
                // Mission 33 is checked only if it is among WylosowaneMis and not yet done.
                // Mision33 then marks it done and saves the whole array, but only when
                // YouSkr.Pomniejsz is true.
                for(int u = 0; u < Achiv.instance.WylosowaneMis.Length; u++){
                    if(Achiv.instance.WylosowaneMis[u] == 33){
                        if(Achiv.instance.MisjeDoOsiag[33] == false && kulk == false){
                            sprawdzaj = true;
                            Mision33();
                        }
                    }
                }

            }

            // The ball hides even when YouSkr is null.
            Dostalem();
        }


    }

    public void Mision33(){
        bool dostalem = true;
        if(Org.instance.YouSkr.Pomniejsz == dostalem){
            Achiv.instance.MisjeDoOsiag[33] = true;
            Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
        }
    }
}
