/*
 * Holds references to two labels and one object for other code to fill; it has no behavior of its
 * own.
 */
using UnityEngine;

public class idAchiv : MonoBehaviour {
    public UILabel tytul;
	public UILabel Opis;
	public GameObject Puhar;

    public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
	}
}
