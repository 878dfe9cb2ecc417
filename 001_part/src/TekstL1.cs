/*
 * Keeps the UILabel on this GameObject showing the font and text that match the language id held
 * by LangSkrC. While enabled, it listens to the LangSkrC.zmienJezyk event. On enable, it also
 * applies LangSkrC.WybJezyk at once, so a label enabled after a switch still matches.
 */
using UnityEngine;

public class TekstL1 : MonoBehaviour
{
    public UILabel TextLab;
    public string TexEng;
    public string TexDe;
    public string texRu;
    public string TexChiny;
    public string texPL;


    // Use this for initialization
    void Awake()
    {
        // Any label assigned in the inspector is replaced here by the UILabel on this GameObject.
        TextLab = GetComponent<UILabel>();

    }
    void OnEnable()
    {
        // Subscribed on every enable, since OnDisable unsubscribes.
        LangSkrC.zmienJezyk += zmienJezyk;
        if (TextLab == null)
        {
            TextLab = GetComponent<UILabel>();
        }
        // zmienJezyk reads its fonts from LangSkrC.instance, so the current language is applied
        // only once that instance exists.
        if (LangSkrC.instance != null)
        {
            zmienJezyk(LangSkrC.WybJezyk);
        }

    }
    void OnDisable()
    {
        
        LangSkrC.zmienJezyk -= zmienJezyk;
    }

    void zmienJezyk(int id)
    {

        // Ids 0 to 4 each pick a font and text pair. Any other id, such as 5, leaves the label as
        // it was. Id 0 uses FontMalyM.
        if (id == 0)
        {
            TextLab.font = LangSkrC.instance.FontMalyM;
            TextLab.text = TexEng;
        }
        else if (id == 1)
        {
            TextLab.font = LangSkrC.instance.FontDe;
            TextLab.text = TexDe;
        }
        else if (id == 2)
        {
            TextLab.font = LangSkrC.instance.FontRu;
            TextLab.text = texRu;
        }
        else if (id == 3)
        {
            TextLab.font = LangSkrC.instance.FontChiny;
            TextLab.text = TexChiny;
        }
        else if (id == 4)
        {
            TextLab.font = LangSkrC.instance.FontPL;
            TextLab.text = texPL;
        }



    }
    // Update is called once per frame
    void Update()
    {

    }
}
