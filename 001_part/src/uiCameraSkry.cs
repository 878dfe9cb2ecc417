/*
 * Turns touches on two on-screen buttons in the left half of the screen into a smoothed steering
 * value. Update raycasts each began or moved touch there against maska. It sets przekaznikX to -1
 * for btn1 or 1 for btn2 and tints the pressed sprite black; a touch ending there resets it to 0.
 * ZmiekczaniePrzekaznika then eases liczba toward that target and writes it to Organizer.KontrolX
 * every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class uiCameraSkry : MonoBehaviour
{

	public UICamera kam;
	public Camera Kam;
	public LayerMask maska;
	public UISprite Btn1_UiSprite;
	public UISprite Btn2_UiSprite;
	public float przekaznikX;
	public bool a;
	public bool b;
	public bool bb;
	public bool cc;
	public float c;
	public float liczbaTeraz;
	public float d;
	public float d2;
	public float liczba;
	public float l;
	private Vector2[] touchPos;
	private int[] tapCount;
	private TouchPhase[] touchPhase;
	private int maxTouches = 5;
	private int[] dotykany;
	public virtual void  Start (){
		touchPos = new Vector2[maxTouches];
		touchPhase = new TouchPhase[maxTouches];
		tapCount = new int[maxTouches];
		dotykany = new int[maxTouches];
	}
	public virtual void  Update (){
		RaycastHit hit = new RaycastHit();
		Ray ray = Kam.ScreenPointToRay (Input.mousePosition);
		ZmiekczaniePrzekaznika();
		for(int i = 0; i < Input.touchCount; i++) {
			if(((Input.GetTouch(i).phase	==	TouchPhase.Began	||	Input.GetTouch(i).phase	==	TouchPhase.Moved)	&&	Input.GetTouch(i).position.x	<	Screen.width	/	2))	{
				print("touch" + Input.GetTouch(i).position.x);
				Ray ray2 = Kam.ScreenPointToRay(Input.GetTouch(i).position);
				// Hits beyond 10 units or outside maska leave przekaznikX unchanged.
				if(Physics.Raycast(ray2, out hit, 10f, maska))	{
					if(hit.transform.name == "btn1")	{
						Btn1_UiSprite.color = Color.black;
						przekaznikX = -1f;
						print("przekaznikX" + przekaznikX);
					}else	{
						Btn1_UiSprite.color = Color.white;
					}
					if(hit.transform.name == "btn2")	{
						przekaznikX = 1f;
						Btn2_UiSprite.color = Color.black;
					}else	{
						Btn2_UiSprite.color = Color.white;
					}
				}
			}
			if(( Input.GetTouch(i).phase == TouchPhase.Ended) && (Input.GetTouch(i).position.x < Screen.width/2)){
				przekaznikX = 0f;
				Btn1_UiSprite.color = Color.white;
				Btn2_UiSprite.color = Color.white;
			}
		}
	}
	public virtual void  ZmiekczaniePrzekaznika (){
		if((przekaznikX != 0f))	{
			bb = false;
			cc = false;
		}
		// While a button is held, liczba climbs 0.1 per frame, so it goes from 0 to about 1 in ten
		// frames. Switching direction first resets it to 0 through the a and b flags.
		if((((przekaznikX > 0f)	&&	(przekaznikX != 0f))	&&	(liczba < 1f)))	{
			if((!a))	{
				liczba = 0f;
				a = true;
				b = false;
				bb = false;
				cc = false;
			}
			liczba = liczba + 0.1f;
		}
		if((((przekaznikX < 0f)	&&	(
			przekaznikX != 0f))	&&	(
			liczba > -1f)))	{
			if((!b	))	{
				liczba = 0f;
				b = true;
				a = false;
				bb = false;
				cc = false;
			}
			liczba = liczba - 0.1f;
		}
		if((przekaznikX == 0f))	{
			if((liczba > 0f))	{
				if((!bb))	{
					// On release, the current value is captured once and lerped to 0 with t
					// growing 3 per second. From 0.8, liczba is 0.56 after 0.1 s and reaches 0
					// after about a third of a second.
					liczbaTeraz	=	liczba;
					bb = true;
					d = 0f;
				}
				d = d + (3f * Time.deltaTime);
				liczba = Mathf.Lerp(liczbaTeraz,0f,d);
				print("odejmuje" + l);
			}
			if((liczba < 0f))	{
				if((!cc))	{
					liczbaTeraz	=	liczba;
					d2 = 0f;
					cc = true;
				}
				d2 = d2 + (3f * Time.deltaTime);
				liczba = Mathf.Lerp(liczbaTeraz,0f,d2);
			}
		}
		Organizer.KontrolX = liczba;
	}}
