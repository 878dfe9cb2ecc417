/*
 * Changes only the font of this GameObject's UILabel to match the LangSkrC language id, leaving
 * its text as set elsewhere. It follows LangSkrC.zmienJezyk while enabled. On enable, it applies
 * LangSkrC.WybJezyk if LangSkrC.instance exists.
 */
using UnityEngine;

public class TekstLL3 : MonoBehaviour
{
    public UILabel TextLab;



    // Use this for initialization
    void Awake()
    {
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
        // Ids outside 0 to 4 keep the current font. Id 0 takes FontMaly, unlike TekstLL2.
        if (id == 0)
        {
            TextLab.font = LangSkrC.instance.FontMaly;
        }
        else if (id == 1)
        {
            TextLab.font = LangSkrC.instance.FontDe;
        }
        else if (id == 2)
        {
            TextLab.font = LangSkrC.instance.FontRu;
        }
        else if (id == 3)
        {
            TextLab.font = LangSkrC.instance.FontChiny;
        }
        else if (id == 4)
        {
            TextLab.font = LangSkrC.instance.FontPL;
        }
    }

}
