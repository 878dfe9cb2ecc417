/*
 * Move animates the sprite once per frame while start is true. Its first pass shrinks the sprite
 * to a tenth of its Awake scale, restores its Awake colour and adds a random turn. Later frames
 * scale it back up, tint it toward myColorCel, fade its alpha to zero and spin it. Once skala
 * reaches 1, it switches start off and deactivates the object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dymSkr : MonoBehaviour {
	private Transform trans;
	public bool start;
	public bool blokada;
	private float skala;
	private tk2dSprite sprite;
	private Vector3 mojaSkala;
	public Color myColor1;
	public Color myColorCel;
	public float predkosc = 1;
	private float wielkosc;
	private float myRot;
	public float speedRot = 40;
	private float spedo;
	public float spedAlpha = 3;
	private float alphaPrzej;
	public bool glow;
	public bool dym;
	void Awake () {
		trans = gameObject.transform;
		sprite = gameObject.GetComponent<tk2dSprite>();
		mojaSkala = sprite.scale;
		myColor1 = sprite.color;
	}
	
	void Update () {
	}
	
	public IEnumerator Move () {
		while (start == true) {
			if (blokada == false) {
				// blokada is never cleared here, so a later Move call reinitialises only after
				// something else sets it back to false.
				blokada = true;
				skala = 0;
				sprite.scale = mojaSkala / 10;
				sprite.color = myColor1;
				myRot += Random.Range(0,360);
				Vector3 rot = trans.localEulerAngles;
				rot.z = myRot;
				trans.localEulerAngles = rot;
			}//if
			
			// skala tracks progress from 0 to 1; with predkosc set to 1 the effect lasts about one
			// second.
			skala += predkosc * Time.deltaTime;
			alphaPrzej = Mathf.Lerp(myColor1.a,0,skala);
			
			sprite.color = Color.Lerp(sprite.color,myColorCel,predkosc * spedAlpha * Time.deltaTime);
			Color kolor = sprite.color;
			kolor.a = alphaPrzej;
			sprite.color = kolor;
			
			spedo = Mathf.Lerp(predkosc,0.001f,skala);
			sprite.scale = Vector3.Slerp(sprite.scale,mojaSkala,spedo * Time.deltaTime);
			
			Vector3 obrot = trans.localEulerAngles;
			obrot.z += speedRot * Time.deltaTime;
			trans.localEulerAngles = obrot;
				
			if (skala >= 1) {
				start = false;
				gameObject.SetActive (false);
			}//if
			
			if (glow == true) {
				Vector3 poz = trans.localPosition;
				poz.z = -0.12f;
				trans.localPosition = poz;
			} else if (dym == true) {
				Vector3 poz = trans.localPosition;
				poz.z = -0.01f;
				trans.localPosition = poz;
			}//if
				
			yield return null;
		}//while


	}//function
}
