using UnityEngine;

public class BtnLeng : MonoBehaviour
{
    public LangSkr SkrMatka;
    public int id;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Marks the chosen language in LangSkr first, then applies it to the menu through the Org
    /// singleton.
    /// </summary>
    void OnClick()
    {
        SkrMatka.Wyb(id);
        Org.instance.ObslMenuS.Jezyk(id);
    }
}
