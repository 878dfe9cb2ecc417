/*
 * Forwards FontannaStart and ufohit to ObjAnim by SendMessage under the same names.
 */
using UnityEngine;

public class hydrAnim : MonoBehaviour {
    public GameObject ObjAnim;

    public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
	}

    public virtual void FontannaStart()
    {
        ObjAnim.SendMessage("FontannaStart");
    }

    public virtual void ufohit()
    {
        ObjAnim.SendMessage("ufohit");
    }

}
