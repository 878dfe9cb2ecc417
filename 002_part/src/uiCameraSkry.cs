/*
 * Turns touches on the left half of the screen into a smoothed steering value. Touches that hit
 * btn1 or btn2 set przekaznikX to -1 or 1 and darken that sprite. ZmiekczaniePrzekaznika ramps
 * liczba toward that value, eases it back to zero after release and writes it to
 * Organizer.KontrolX every frame.
 */
using System;
using UnityEngine;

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

	int maxTouches = 5; 
	Vector2 [] touchPos; 
	int [] tapCount;     
	TouchPhase [] touchPhase;
	int[] dotykany;

	public virtual void Start ()
	{
		// initialize data
		touchPos = new Vector2[maxTouches];    
		touchPhase = new TouchPhase[maxTouches];
		tapCount = new int[maxTouches];
		dotykany = new int[maxTouches];
	}
	
	public virtual void Update ()
	{
		Ray ray = Kam.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit ();
		// Runs before touches are read, so it uses the przekaznikX set in the previous frame.
		ZmiekczaniePrzekaznika ();

		for(int i = 0; i < Input.touchCount; i++) {
			
			// Screen.width/2 is integer division: on a 1080-wide screen, x below 540 counts.
			// Touches on the right half never change the buttons.
			if((Input.GetTouch(i).phase == TouchPhase.Began && Input.GetTouch(i).position.x < Screen.width/2) || (Input.GetTouch(i).phase == TouchPhase.Moved && !(Input.GetTouch(i).position.x >= Screen.width/2))){
				print("touch" + Input.GetTouch(i).position.x);
				ray = Kam.ScreenPointToRay(Input.GetTouch(i).position);
				// A ray that hits nothing on maska within 10 units leaves przekaznikX as it was.
				if(Physics.Raycast(ray, out hit, 10, maska)){
					if(hit.transform.name == "btn1"){
						Btn1_UiSprite.color = Color.black;
						przekaznikX = -1;
						print("przekaznikX" + przekaznikX);
					}
					else{
						Btn1_UiSprite.color = Color.white;
					}
					if(hit.transform.name == "btn2"){
						przekaznikX = 1;
						Btn2_UiSprite.color = Color.black;
					}
					else{
						Btn2_UiSprite.color = Color.white;
					}
				}
				
			}
			if(Input.GetTouch(i).phase == TouchPhase.Ended)
				if(!(Input.GetTouch(i).position.x >= Screen.width/2)){
					przekaznikX = 0;
					Btn1_UiSprite.color = Color.white;
					Btn2_UiSprite.color = Color.white;
				}



			
		}
		
	} 

	public virtual void ZmiekczaniePrzekaznika ()
	{
		if(przekaznikX != 0){
			bb = false;
			cc = false;
		}
		// Holding a button moves liczba by 0.1 per frame, so it reaches about 1 after ten frames.
		// a and b reset it to 0 only when the direction changes, so pressing the same button again
		// resumes from the decaying value, e.g. 0.4 becomes 0.5.
		if (przekaznikX > 0 && przekaznikX != 0 && liczba < 1) {
			if(a == false){
				liczba = 0;
				a = true;
				b = false;
				bb = false;
				cc = false;
			}
			liczba = liczba + 0.1f;
		}
		if(przekaznikX < 0 && przekaznikX != 0 && liczba > -1){
			
			if(b == false){
				liczba = 0;
				b = true;
				a = false;
				bb = false;
				cc = false;
			}
			liczba = liczba - 0.1f;
		}
		// liczbaTeraz holds the value at release so the lerp starts from it; bb and cc make sure
		// it is captured once per release.
		if(przekaznikX == 0){
			if(liczba > 0){
				if(bb == false){
					liczbaTeraz = liczba;
					bb = true;
					d = 0;
				}
				// d gains 3 per second, so liczba reaches 0 about a third of a second after
				// release at any frame rate; at 60 fps that is 0.05 per frame.
				d = d + (3 * Time.deltaTime);
				liczba = Mathf.Lerp(liczbaTeraz,0,d);
				print("odejmuje" + l);
			}
			if(liczba < 0){
				if(cc == false){
					liczbaTeraz = liczba;
					d2 = 0;
					cc = true;
				}
				d2 = d2 + (3 * Time.deltaTime);
				liczba = Mathf.Lerp(liczbaTeraz,0,d2);
			}
		}
		Organizer.KontrolX = liczba;
	}
}
