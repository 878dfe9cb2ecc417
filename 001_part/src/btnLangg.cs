/*
 * Shows the flag for the current language and opens a language picker on click. It subscribes to
 * the LangSkrC.zmienJezyk event in Awake and unsubscribes in OnDestroy, so the flag follows later
 * language changes. Start applies the current LangSkrC.WybJezyk once.
 */
using UnityEngine;

public class btnLangg : MonoBehaviour
{

    public GameObject InstLang;
    public Transform Panel;

    public UISprite MyFlag;

    void Awake()
    {
        LangSkrC.zmienJezyk += zmienJezyk;

    }

    void OnDestroy()
    {
        LangSkrC.zmienJezyk -= zmienJezyk;
    }

    void Start()
    {
        zmienJezyk(LangSkrC.WybJezyk);
    }

    /// <summary>
    /// Ids 0 to 4 each map to one flag sprite; any other id leaves the current sprite unchanged.
    /// </summary>
    void zmienJezyk(int id)
    {
        if (id == 0)
        {
            MyFlag.spriteName = "Lang_Ang";
        }
        else if (id == 1)
        {
            MyFlag.spriteName = "Lang_Niemcy";
        }
        else if (id == 2)
        {
            MyFlag.spriteName = "Lang_Rosja";
        }
        else if (id == 3)
        {
            MyFlag.spriteName = "Lang_CHiny";
        }
        else if (id == 4)
        {
            MyFlag.spriteName = "Lang_PL";
        }
    }

    void OnClick()
    {
        // The picker is spawned at the panel's pose, then reparented to the panel with unit local
        // scale so it sits in the panel's space.
        GameObject obj = (GameObject)Instantiate(InstLang, Panel.position, Panel.rotation);
        if (obj != null)
        {
            obj.transform.parent = Panel;
            obj.transform.localScale = new Vector3(1, 1, 1);
        }
    }
}
