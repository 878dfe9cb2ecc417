/*
 * Fades spriteUI in from alpha 0 to its starting alpha at rate timeTQ_in, then toward
 * doJakiejAlpha at rate timeTQ_Out, using the RGB captured in Awake.
 */
using UnityEngine;

[System.Serializable]
public class spriteAplpha : MonoBehaviour {
	
	public tk2dSprite spriteUI;
	public float timeTQ_in;
	public float timeTQ_Out;
	public float doJakiejAlpha;
	
	public Color myColor;
	
	private float skala1;	
	private float  skala ;
	private float alpha;
	private float Aholder;
	private bool Zrobione;
	
	public spriteAplpha ()
	{
		timeTQ_in = 1;
		timeTQ_Out = 1;
	}
	
	void Awake () {
		skala = 0;
		myColor = spriteUI.color;
		alpha = spriteUI.color.a;
		Aholder = spriteUI.color.a;
	}
	
	void Update () {
		if (!Zrobione)
		{
			skala1 += timeTQ_in * Time.deltaTime;
			float a = Mathf.Lerp(0, Aholder, skala1);
			spriteUI.color = new Color(myColor.r, myColor.g, myColor.b, a);
			// Lerp clamps, so a equals Aholder once skala1 reaches 1 (1 s at rate 1); the fade-out
			// then starts in the same frame.
			if (a == Aholder)
				Zrobione = true;
		}
		if (Zrobione)
		{
			skala += timeTQ_Out * Time.deltaTime;
			float c = Mathf.Lerp(Aholder, doJakiejAlpha, skala);
			spriteUI.color = new Color(myColor.r, myColor.g, myColor.b, c);
		}
	}
}
