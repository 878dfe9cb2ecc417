/*
 * A component with one public Transform field, Trans, and empty Unity callbacks.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rybcia : MonoBehaviour
{
    public Transform Trans;

    public rybcia()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
