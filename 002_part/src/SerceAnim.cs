/*
 * Plays a lose-a-life heart animation as a chain of iTween value tweens. The dark heart grows,
 * then the heart grows, then Life drops by one while both fade, rise and shrink, and finally the
 * object destroys itself. iTween calls each step by its method name string, so renaming value1,
 * value2, value4, value5, Dalej1, Dalej2 or Dalej5 breaks the chain.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SerceAnim : MonoBehaviour {

	public float Life;
	
	public tk2dSprite Glow;
	public tk2dSprite hart;
	public GameObject hartObj;
	public tk2dSprite hartBlack;
	public GameObject hartBlackObj;
	public tk2dTextMesh fontS;
	public GameObject fontObj;
	
	public bool test = false;
	
	private float float1;
	private float float2;
	private float float3;
	
	public GameObject partikel;
	
	public AudioClip Sound1;
	public AudioClip Sound2;
	
	// Use this for initialization
	public virtual void Start() {
	}
	
	// Update is called once per frame
	public virtual void Update() {
	// Setting test in the Inspector replays the animation once with the current Life value.
	if (test == true) {
		test = false;
		  RobTo(Life);
	}
	}
	
	// Robienie Minusa
	public virtual void RobTo(float i){
		// The label first shows the value passed in. Dalej2 then shows one less, so RobTo(3)
		// displays "3" and then "2".
		Life = i;
		hartBlackObj.SetActive(true);
		// Starts from zero scale so the first value1 callback grows it from nothing.
		hartBlack.scale = new Vector3(0,0,1);
		
		 Boo.Lang.Hash hash = new Boo.Lang.Hash();
		 hash.Add("from", 0);
		 hash.Add("to", 4);
		 hash.Add("time", 0.2f);
		 hash.Add("easetype", "spring");
		 hash.Add("onupdate", "value1");
		 // Dalej1 runs only after this 0.2 s spring tween from 0 to 4 ends.
		 hash.Add("oncomplete", "Dalej1");
		 iTween.ValueTo(gameObject, hash);
		
		fontObj.SetActive(true);
		
	
		fontS.text = Life.ToString();
		fontS.Commit();
		
		partikel.SetActive(true);
	}
	
	public virtual void value1(float i){
	float1 = i;
 	hartBlack.scale = new Vector3(float1,float1,1);
	}
	 
	 
	 
  // Robienie Minusa
public virtual void Dalej1(){
		hartObj.SetActive(true);
		hart.scale = new Vector3(0,0,1);
		
		 Boo.Lang.Hash hash = new Boo.Lang.Hash();
		 hash.Add("from", 0);
		 hash.Add("to", 4);
		 hash.Add("time", 0.2f);
		 hash.Add("onupdate", "value2");
		 // When this tween ends, Dalej2 continues the chain.
		 hash.Add("oncomplete", "Dalej2");
		  hash.Add("easetype", "spring");
		 iTween.ValueTo(gameObject, hash);
		
		GetComponent<AudioSource>().clip = Sound1;
	 	GetComponent<AudioSource>().pitch = 1;
	 	GetComponent<AudioSource>().Play();
}
	 
	public virtual void value2(float i){
	float2 = i;
 	hart.scale = new Vector3(float2,float2,1);
	}
	 
	 
	public virtual IEnumerator Dalej2(){
		// Life is lowered here, after both grow tweens, not in RobTo.
		Life = Life - 1;
		fontS.text = Life.ToString();
		fontS.Commit();
		fontS.formatting = true;
		
		 Boo.Lang.Hash hash = new Boo.Lang.Hash();
		 hash.Add("from", 1);
		 hash.Add("to", 0);
		 // Drives value4, fading the alpha of the heart and the label from 1 to 0 over 1 s.
		 hash.Add("time", 1);
		 hash.Add("onupdate", "value4");
		 iTween.ValueTo(gameObject, hash);
		 
		 Boo.Lang.Hash hash2 = new Boo.Lang.Hash();
		 hash2.Add("from", 4);
		 hash2.Add("to", 0);
		 hash2.Add("time", 0.7f);
		 hash2.Add("onupdate", "value5");
		 // Only this 0.7 s shrink tween of the dark heart leads on, to Dalej5. Its length sets
		 // when the final destroy countdown starts.
		 hash2.Add("oncomplete", "Dalej5");
		 hash2.Add("easetype", "easeOutQuart");
		 iTween.ValueTo(gameObject, hash2);
		
		 // Target heights are one unit above the current positions. They are read before the
		 // MoveTo tweens start.
		 var poz1 = fontObj.transform.position.y + 1;
		 var poz2 = hartObj.transform.position.y + 1;
		 
		Boo.Lang.Hash hash3 = new Boo.Lang.Hash();
		hash3.Add("y", poz1);
		hash3.Add("time", 1.7f);
		hash3.Add("easetype", "easeOutQuart");
		iTween.MoveTo(fontObj, hash3);
		
		Boo.Lang.Hash hash4 = new Boo.Lang.Hash();
		hash4.Add("y", poz2);
		hash4.Add("time", 1.7f);
		hash4.Add("easetype", "easeOutQuart");
		iTween.MoveTo(hartObj, hash4);
		
		 // Sound2 starts 0.1 s after the fade, shrink and rise tweens begin.
		 yield return new WaitForSeconds(0.1f);
		
		GetComponent<AudioSource>().clip = Sound2;
	 	GetComponent<AudioSource>().pitch = 1;
	 	GetComponent<AudioSource>().Play();
	}
	 
	public virtual void Dalej3(){
	}
	
	public virtual void value4(float i){
	var f = i;
 	// Only alpha changes, so the tint set elsewhere stays.
 	hart.color = new Color(hart.color.r, hart.color.g, hart.color.b, f);
 	fontS.color = new Color(fontS.color.r, fontS.color.g, fontS.color.b, i);
	// The text mesh must be committed again for the new label color to show.
	fontS.Commit();
	}
	
	public virtual void value5(float i){
 	hartBlack.scale = new Vector3(i,i,1);
	}
	 
	public virtual IEnumerator Dalej5(){
	 // Waits 2 s after the shrink ends so the rising and fading can finish before the object is
	 // removed.
	 yield return new WaitForSeconds(2);
	Destroy (gameObject);
	}
}
