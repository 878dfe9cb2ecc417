/*
 * Shows the font and text that match the LangSkrC language id on this GameObject's UILabel. It
 * follows the LangSkrC.zmienJezyk event while enabled. On enable, it applies LangSkrC.WybJezyk at
 * once if LangSkrC.instance exists.
 */
using UnityEngine;


public class TekstL2 : MonoBehaviour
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
        // This overwrites any inspector-assigned label with this GameObject's UILabel.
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

        // Only ids 0 to 4 change the label, and other ids leave it untouched. Unlike TekstL1, id 0
        // takes FontMaly rather than FontMalyM.
        if (id == 0)
        {
            TextLab.font = LangSkrC.instance.FontMaly;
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
    
}
