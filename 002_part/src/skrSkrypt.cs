/*
 * Animates one debris sprite per burst: Move, started with start true, blokada false and skala 0,
 * fades, shrinks, spins and drifts it each frame until skala reaches 1, then hides the object.
 * Awake must have cached the sprite and its scale.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class skrSkrypt : MonoBehaviour {
	
	public bool start;
	
	private float rand;
	private float rand2;
	private float randRot;
	public bool blokada;
	
	public float skala;
	private tk2dSprite sprite;
	private float alpha;
	private float rotEul;
	private Transform trans;
	private float speed2;
	private Vector3 mojaSkala;
	private float wielkosc;
	
	public float DlugoscTrw;
	
	public  bool skrawki ;
	public  bool glow ;
	public bool dym;
	
	
	public skrSkrypt ()
	{
		DlugoscTrw = 1;
		skrawki = true;
	}
	
	void Awake () {
		sprite = (tk2dSprite)gameObject.GetComponent(typeof(tk2dSprite));
		trans = gameObject.transform;
		mojaSkala = sprite.scale;
		skrawki = true;
	}
	
	void Update () {
	
	}
	
	public IEnumerator Move () {
		while (start)
		{
			if (!blokada)
			{
				blokada = true;
				// Rerolled once per burst: drift offsets in [-0.82, 0.93] and, through the int
				// overload, a whole spin angle from 0 to 359.
				rand = Random.Range(-0.82f, 0.93f);
				rand2 = Random.Range(-0.82f, 0.93f);
				randRot = Random.Range(0, 360);
				sprite.scale = mojaSkala;
				alpha = 1;
			}
			// With DlugoscTrw 1 a burst lasts about one second; at skala 0.5, alpha is 0.5 and
			// speed2 is 1.505.
			skala += DlugoscTrw * Time.deltaTime;
			alpha = Mathf.Lerp(1, 0, skala);
			sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, alpha);
			wielkosc = Mathf.Lerp(mojaSkala.x, 0, skala);
			sprite.scale = new Vector3(wielkosc, wielkosc, wielkosc);
			rotEul = Mathf.Lerp(0, randRot, skala);
			Vector3 rot = trans.localEulerAngles;
			rot.z = rotEul;
			trans.localEulerAngles = rot;
			speed2 = Mathf.Lerp(3, 0.01f, skala);
			trans.position = Vector3.Slerp(trans.position, new Vector3(trans.position.x + rand, trans.position.y + rand2, trans.position.z), speed2 * Time.deltaTime);
			if (skala >= 1)
			{
				start = false;
				gameObject.SetActive(false);
			}
			// skrawki is forced true in Awake, so the glow and dym depths apply only if it is
			// cleared later.
			if (skrawki)
			{
				Vector3 poz = trans.localPosition;
				poz.z = -0.005f;
				trans.localPosition = poz;
			}
			else if (glow)
			{
				Vector3 poz = trans.localPosition;
				poz.z = -0.12f;
				trans.localPosition = poz;
			}
			else if (dym)
			{
				Vector3 poz = trans.localPosition;
				poz.z = -0.01f;
				trans.localPosition = poz;
			}
			yield return null;
		}
	}
}
