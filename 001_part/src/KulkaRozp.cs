/*
 * Sets the start-up look of a multi-sprite object, showing only Rzeton and hiding GlowZar and
 * Zarowa, and then runs the virtual Life4 hook.
 */
using UnityEngine;

[System.Serializable]
public class KulkaRozp : MonoBehaviour {

	public GameObject Glow;
	
	public tk2dSprite GlowS;
	public GameObject GlowZar;
	public tk2dSprite GlowZarS;
	
	public GameObject Rzeton;
	public tk2dSprite RzetonS;
	
	public GameObject Zarowa;
	public tk2dSprite ZarowaS;
	
	public Color Color1;
	public Color Color2;
	public Color Color3;
	public Color Color4;
	public GameObject[] Asource;
	
	public AudioClip bach1Audi1;
	public AudioClip bach1Audi2;
	public AudioClip bach1Audi3;
	public AudioClip bach1Audi4;
	
	public GameObject Partikle1;
	public float life = 3;
	
	// Use this for initialization
	public virtual void Start () {
		GlowZar.SetActive(false);
		Rzeton.SetActive(true);
		Zarowa.SetActive(false);
		
		// Life4 does nothing here; subclasses can override it to add behaviour after the initial
		// visibility is set.
		Life4();
	}
	
	public virtual void Life4(){
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
