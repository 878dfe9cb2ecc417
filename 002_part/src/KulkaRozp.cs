/*
 * Sets the starting look of a ball: Rzeton is shown, GlowZar and Zarowa are hidden, and then
 * Life4, whose body is empty, is called.
 */
using UnityEngine;

public class KulkaRozp : MonoBehaviour
{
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

    // Lifes
    public AudioClip bach1Audi1;
    public AudioClip bach1Audi2;
    public AudioClip bach1Audi3;
    public AudioClip bach1Audi4;

    public GameObject Partikle1;
    public float life = 3;

    public void Start () {
        GlowZar.SetActive(false);
        Rzeton.SetActive(true);
        Zarowa.SetActive(false);
        Life4();
    }

    public void Life4(){

    }

    public void Update () {

    }
}
