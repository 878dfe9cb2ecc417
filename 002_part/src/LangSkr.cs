/*
 * Drives a language picker. Start finds the LangSkrC component on the object named LangObj, hides
 * the AnchorDolSrodek anchor and highlights the button for LangSkrC.WybJezyk. Wyb recolors the
 * five button backgrounds. The Wejscie coroutine closes the picker by saving the first-choice
 * flag, showing the anchor again and destroying this object.
 */
using System.Collections;
using UnityEngine;

public class LangSkr : MonoBehaviour
{
    public LangSkrC LangSkrCC;
    public GameObject AnchorSrodek;
    public Color kolorZaz;
    public Color kolorOdzn;
    public UISprite BtnTlo1;
    public UISprite BtnTlo2;
    public UISprite BtnTlo3;
    public UISprite BtnTlo4;
    public UISprite BtnTlo5;
    public int Wybrany = 0;

    public void Start () {
        LangSkrCC = GameObject.Find("LangObj").GetComponent(typeof(LangSkrC)) as LangSkrC;
        AnchorSrodek = GameObject.Find("AnchorDolSrodek");
        AnchorSrodek.SetActive(false);
        Wybrany = LangSkrC.WybJezyk;
        Wyb(Wybrany);
    }

    public void Update () {

    }


    /// <summary>
    /// Button i+1 gets kolorZaz and the others get kolorOdzn; an index outside 0 to 4 leaves every
    /// color as it was.
    /// </summary>
    public void Wyb (int i) {
        if(i == 0){
            BtnTlo1.color = kolorZaz;
            BtnTlo2.color = kolorOdzn;
            BtnTlo3.color = kolorOdzn;
            BtnTlo4.color = kolorOdzn;
            BtnTlo5.color = kolorOdzn;
        }
        else if(i == 1){
            BtnTlo1.color = kolorOdzn;
            BtnTlo2.color = kolorZaz;
            BtnTlo3.color = kolorOdzn;
            BtnTlo4.color = kolorOdzn;
            BtnTlo5.color = kolorOdzn;
            BtnTlo5.color = kolorOdzn;
        }
        else if(i == 2){
            BtnTlo1.color = kolorOdzn;
            BtnTlo2.color = kolorOdzn;
            BtnTlo3.color = kolorZaz;
            BtnTlo4.color = kolorOdzn;
            BtnTlo5.color = kolorOdzn;
        }
        else if(i == 3){
            BtnTlo1.color = kolorOdzn;
            BtnTlo2.color = kolorOdzn;
            BtnTlo3.color = kolorOdzn;
            BtnTlo4.color = kolorZaz;
            BtnTlo5.color = kolorOdzn;
        }
        else if(i == 4){
            BtnTlo1.color = kolorOdzn;
            BtnTlo2.color = kolorOdzn;
            BtnTlo3.color = kolorOdzn;
            BtnTlo4.color = kolorOdzn;
            BtnTlo5.color = kolorZaz;
        }
    }

    public IEnumerator Wejscie () {

        // The flag is set and written to Save only while it is still false, so the save happens
        // once.
        if(Org.instance.ObslMenuS.JezykPierwszyR == false){
            Org.instance.ObslMenuS.JezykPierwszyR = true;
            Save.SaveBool("JezykPierwszyR", true);
        }

        AnchorSrodek.SetActive(true);
        // The anchor is shown first, and the panel is removed a tenth of a second later.
        yield return new WaitForSeconds (0.1f);

        gameObject.SetActive(false);
        Destroy(gameObject);
    }
}
