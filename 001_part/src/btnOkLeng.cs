/*
 * On click, runs the linked LangSkr's Wejscie coroutine on this component rather than on the
 * LangSkr itself.
 */
using UnityEngine;

[System.Serializable]
public class btnOkLeng : MonoBehaviour
{
    public LangSkr SkrMatka;

    // Use this for initialization
    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        StartCoroutine(SkrMatka.Wejscie());
    }
}
