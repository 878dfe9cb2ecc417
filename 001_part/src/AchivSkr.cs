/*
 * Plays an achievement popup above the player: AnimStart resets and tweens the ring, icon and two
 * bars, while LateUpdate keeps the popup 0.3 world units above Org.PozYou. Two value tweens
 * started in the same call act as timers: Dalej2 plays the second sound at 0.4 s, and Dalej1 at
 * 1.3 s closes the popup through EndStart and plays the third. Every tween ignores the time scale,
 * so the sequence runs at full speed even while the game is slowed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AchivSkr : MonoBehaviour {

	public Vector3 TargetS;
	public Camera worldCamera;
	public Camera guiCamera;
	
	public Transform trans;	
	
	public GameObject Obrecz;
	public GameObject Pasek1;
	public GameObject Pasek2;
	public UILabel TEskt;
	public GameObject Ikonka;
	
	public bool test;
	public GameObject ASource;
	
	public AudioClip sound1;
	public AudioClip sound2;
	public AudioClip sound3;
	
	public bool obliczaj;
	
	public virtual void  Awake (){
	
	trans = gameObject.transform;
	}
	
	public virtual void  LateUpdate (){
	
	if(obliczaj){
		
		// Maps the world point onto the GUI camera through viewport coordinates, which both
		// cameras share; only x and y are applied to the popup.
		TargetS = new Vector3(Org.PozYou.x, Org.PozYou.y+0.3f,0);
		
		Vector3 ViewportPos = worldCamera.WorldToViewportPoint(TargetS);
	    Vector3 Pos = guiCamera.ViewportToWorldPoint(ViewportPos);
	    
	    trans.PosY(Pos.y);
	    trans.PosX(Pos.x);
	    
		}
		
		}
		
		
		
		
    public virtual void  Update (){
    
    }
		
		
    public virtual void  AnimStart (){
    
       obliczaj = true;
       
        // Stops tweens left from an earlier run so that a restart does not stack moves on the same
        // objects.
        iTween.Stop(Obrecz);
		iTween.Stop(Ikonka);
		iTween.Stop(gameObject);
       
       ASource.GetComponent<AudioSource>().clip = sound1;
       ASource.GetComponent<AudioSource>().pitch = 1;
       ASource.GetComponent<AudioSource>().Play();
       
       Obrecz.SetActive(true);
       Pasek1.SetActive(true);
       Pasek2.SetActive(true);
       Ikonka.SetActive(false);
       
       // Start offsets for the bars; EndStart moves only Pasek2 back, so Pasek1 must be placed
       // here again on every run.
       Pasek1.transform.locPosX(-952.9932f);
       Pasek1.transform.locPosY(-275.4585f);
       Pasek2.transform.locPosX(891.9177f);
       Pasek2.transform.locPosY(257.8047f);
       Obrecz.transform.localScale = new Vector3(0.1f,0.1f,1);
       Ikonka.transform.localScale = new Vector3(0.1f,0.1f,1);
       
        iTween.MoveTo(Pasek1,new Hashtable{{"x",0},{"y",0},{"time",0.3f},{"islocal",true},{"easetype","easeOutQuad"},{"ignoretimescale",true}});
        iTween.MoveTo(Pasek2,new Hashtable{{"x",0},{"y",0},{"time",0.3f},{"islocal",true},{"easetype","easeOutQuad"},{"ignoretimescale",true}});
        iTween.ScaleTo(Obrecz,new Hashtable{{"x",1},{"y",1},{"time",0.4f},{"islocal",true},{"easetype","spring"},{"ignoretimescale",true},{"oncomplete","dalej"}});
       iTween.ScaleTo(Ikonka,new Hashtable{{"x",1},{"y",1},{"time",0.8f},{"islocal",true},{"easetype","easeOutElastic"},{"ignoretimescale",true}});
       // Both ValueTo tweens only time their callbacks; value1 does nothing with the value.
       iTween.ValueTo (gameObject, new Hashtable{{"from",0},{"to",8},{"time",1.3f},{"onupdate","value1"},{"oncomplete","Dalej1"},{"ignoretimescale",true}});
       iTween.ValueTo (gameObject, new Hashtable{{"from",0},{"to",8},{"time",0.4f},{"onupdate","value1"},{"oncomplete","Dalej2"},{"ignoretimescale",true}});
       
    
    }
    
    public virtual void  value1 ( float x){
    
    
    }
    
    public virtual void  Dalej2 (){
    
    ASource.GetComponent<AudioSource>().clip = sound2;
       ASource.GetComponent<AudioSource>().pitch = 1;
       ASource.GetComponent<AudioSource>().Play();
    }
    
        public virtual void  Dalej1 (){
        
        EndStart();
        
       ASource.GetComponent<AudioSource>().clip = sound3;
       ASource.GetComponent<AudioSource>().pitch = 1;
       ASource.GetComponent<AudioSource>().Play();
        
        }
		
    public virtual void  EndStart (){
    
     iTween.MoveTo(Pasek2,new Hashtable{{"x",891.9177f},{"y",257.8047f},{"time",0.3f},{"islocal",true},{"easetype","easeOutQuad"},{"ignoretimescale",true}});
     Obrecz.SetActive(false);
     Ikonka.SetActive(false);
     // Stops tracking, then sets Org.SlowMoOut2 before the popup deactivates itself.
     obliczaj = false;
     
      Org.SlowMoOut2 = true;
      gameObject.SetActive(false);
    }
		
    }
