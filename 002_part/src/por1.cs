/*
 * Shock effect on the player: Porazenie1 or Porazenie2 sets Color1 and raises dawaj, and the next
 * Update starts a colour flash, plays Audio1 and pauses skrYou. skala then grows at speed per
 * second, scaling the sprites from skalaP1 toward skalaP2 (the contour toward 1.5 times that),
 * until skala reaches 1 for id 0 or 2 otherwise; then the object deactivates, plays Audio2, spawns
 * partikle, unpauses skrYou and makes You non-kinematic.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class por1 : MonoBehaviour { public Color Color1;
 public Color Color2;
 public Color Color3;
 public tk2dSprite kontur;
 public tk2dSprite szielet;
 public tk2dSprite cialo;
 public float skalaF;
 public float skalaK;
 public float skala;
 public float speed;
 public float skalaP1;
 public float skalaP2;
 public bool dawaj;
 public float czest;
 public GameObject Asource4;
 public AudioClip Audio1;
 public AudioClip Audio2;
 public GameObject partikle;
 public You skrYou;
 public Rigidbody You;
 public int id;
 /// <summary>
 /// Defaults: growth takes 1 s per unit of skala and each colour step lasts czest = 0.1 s; skalaP2
 /// is left at its default unless set.
 /// </summary>
 public por1 (){
    speed = 1;
    skalaP1 = 1;
    czest = 0.1f;
}
 public void Start (){
      // An object named ASource4 must exist in the scene, because every shock plays its clips
      // through it.
      Asource4 = GameObject.Find("ASource4");
    }

 public void  Update (){
	var prawda = true;
 // dawaj is a one-shot request consumed here, so several Porazenie calls before the next frame
 // start only one sequence.
 if(dawaj == prawda){
			dawaj = false;
   skala = 0;
		
		// id 0 uses the shorter KolorZmiana; other ids use KolorZmiana2, which fits their growth
		// to skala 2.
		if(id == 0)
        StartCoroutine(KolorZmiana());
  else    StartCoroutine(KolorZmiana2());
 
        Asource4.GetComponent<AudioSource>().clip = Audio1;
        Asource4.GetComponent<AudioSource>().Play();
        skrYou.pauza = true;
		}
    // skala goes up at speed per second; with speed 1 the growth takes 1 second and it stops at
    // skala just over 1 (for id other than 0 it continues to 2).
    if(dawaj == false && (skala <= 1 || (id != 0 && skala < 2)))
   {
       
        skala += speed * Time.deltaTime;
        // Mathf.Lerp clamps t to 0..1, so for id other than 0 the scales hold their end values
        // while skala goes from 1 to 2. Example: skalaP1 1, skalaP2 2, skala 0.5 gives skalaF 1.5
        // and skalaK 2.
        skalaF = Mathf.Lerp(skalaP1, skalaP2, skala);        skalaK = Mathf.Lerp(skalaP1, skalaP2 * 1.5f, skala);
        // Each sprite's scale is read into a local copy, one axis changed, and the copy assigned
        // back, for x and then y.
        var skalaSzieletu = szielet.scale;
        skalaSzieletu.x = skalaF;
        szielet.scale = skalaSzieletu;
        var skalaSzieletu2 = szielet.scale;
        skalaSzieletu2.y = skalaF;
        szielet.scale = skalaSzieletu2;
        var skalaCiala = cialo.scale;
        skalaCiala.x = skalaF;
        cialo.scale = skalaCiala;
        var skalaCiala2 = cialo.scale;
        skalaCiala2.y = skalaF;
        cialo.scale = skalaCiala2;
        var skalaKonturu = kontur.scale;
        skalaKonturu.x = skalaK;
        kontur.scale = skalaKonturu;
        var skalaKonturu2 = kontur.scale;
        skalaKonturu2.y = skalaK;
        kontur.scale = skalaKonturu2;
    }
    // With id other than 0, skala must reach 2, which the growth above continues to.
    if(skala >= 1 && id == 0)
    {
        // End of the id 0 shock, in the same frame skala passes 1: hides the effect, plays Audio2,
        // spawns partikle and releases the player.
        gameObject.SetActive(false);
        Asource4.GetComponent<AudioSource>().clip = Audio2;
        Asource4.GetComponent<AudioSource>().Play();
        Instantiate(partikle,transform.position, transform.rotation);
        skrYou.pauza = false;
        You.isKinematic = false;
    }
	else if(skala >= 2 && id != 0)
	{
		// Same release as for id 0, reached only once skala passes 2.
		gameObject.SetActive(false);
		Asource4.GetComponent<AudioSource>().clip = Audio2;
        Asource4.GetComponent<AudioSource>().Play();
        Instantiate(partikle,transform.position, transform.rotation);
        skrYou.pauza = false;
        You.isKinematic = false;
    }
    }
 /// <summary>
 /// Alternates (Color1, Color2, Color3) and (Color2, Color3, Color2) on kontur, cialo and szielet:
 /// nine states over 7 czest waits plus 0.05 s, about 0.75 s with czest 0.1, ending on the first
 /// set.
 /// </summary>
 public IEnumerator KolorZmiana(){
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
    yield return new WaitForSeconds(czest);	
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
    kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	yield return new WaitForSeconds(0.05f);
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	yield return new WaitForSeconds(czest);
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	yield return new WaitForSeconds(czest);
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	}

 /// <summary>
 /// Longer flash: fifteen states over 12 czest waits plus two 0.05 s waits, 1.3 s with czest 0.1,
 /// again ending on the first set.
 /// </summary>
 public IEnumerator KolorZmiana2(){
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	yield return new WaitForSeconds(czest);	
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
    kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	yield return new WaitForSeconds(0.05f);
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	yield return new WaitForSeconds(czest);
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	yield return new WaitForSeconds(czest);
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	yield return new WaitForSeconds(0.05f);
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	yield return new WaitForSeconds(czest);
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	yield return new WaitForSeconds(czest);
	kontur.color = Color2;
	cialo.color = Color3;
	szielet.color = Color2;
	yield return new WaitForSeconds(czest);
	kontur.color = Color1;
	cialo.color = Color2;
	szielet.color = Color3;
	}

    /// <summary>
    /// Only Color1 differs between the two shocks, cyan here and green in Porazenie2; Color2 and
    /// Color3 are left unchanged.
    /// </summary>
    public void Porazenie1()
    {
        dawaj = true;
        Color1 = Color.cyan;
    }
    public void Porazenie2()
    {
        dawaj = true;
        Color1 = Color.green;
    }

    public void Main(){}
}
