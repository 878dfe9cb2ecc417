/*
 * Plays a shock effect on a sprite built from outline, skeleton and body parts. A Porazenie call
 * sets dawaj; Update then resets skala, starts a colour flash, plays Audio1, pauses skrYou and
 * grows the sprites each frame. When skala passes the limit for id, the object hides itself, plays
 * Audio2, spawns partikle and releases skrYou and You. Id 0 uses the short flash and a limit of 1,
 * any other id the long flash and a limit of 2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class por1 : MonoBehaviour {


	public Color Color1;
	public Color Color2;
	public Color Color3;
	public tk2dSprite kontur;
	public tk2dSprite szielet;
	public tk2dSprite cialo;
	public float skalaF;
	public float skalaK;
	public float skala=0;
	public float speed = 1;
	public float skalaP1 = 1;
	public float skalaP2;
	public bool dawaj = false;
	public float czest = 0.1f;
	public GameObject Asource4;
	public AudioClip Audio1;
	public AudioClip Audio2;
	public GameObject partikle;
	public You skrYou;
	public Rigidbody You;
	public int id;	
	
	public virtual void  Start (){
		// Found by name, so Update needs an object named ASource4 in the scene.
		Asource4 = GameObject.Find("ASource4");
	}
	
	public virtual void  Update (){
		if (dawaj)
			{
				// Cleared before the growth check below, so growth starts in the same frame as the
				// trigger.
				dawaj = false;
				skala = 0;
				if (id==0)
					StartCoroutine(KolorZmiana());
				else StartCoroutine(KolorZmiana2());
				Asource4.GetComponent<AudioSource>().clip = Audio1;
				Asource4.GetComponent<AudioSource>().Play();
				skrYou.pauza = true;
			}
		
		// Runs whenever skala is within the limit, not only after a trigger. Mathf.Lerp clamps its
		// t to 0..1, so for an id other than 0 the scale reaches skalaP2 at skala 1 and holds
		// while skala climbs to 2; with speed 1 that is one second of growth and one of holding.
		if (!( dawaj ) && ( skala <= (id == 0 ? 1 : 2) )){
			skala += speed * Time.deltaTime;
			skalaF = Mathf.Lerp(skalaP1,skalaP2,skala);
			// The outline ends 1.5 times larger than skeleton and body, e.g. skalaP2 of 2 gives 3.
			skalaK = Mathf.Lerp(skalaP1,skalaP2*1.5f,skala);
			szielet.scale = new Vector2(skalaF,skalaF);
			cialo.scale = new Vector2(skalaF,skalaF);
			kontur.scale = new Vector2(skalaK,skalaK);
			}
		if (skala >= 1f && id == 0){
			// Deactivating the object also stops a flash coroutine still running on it.
			gameObject.SetActive(false);
			Asource4.GetComponent<AudioSource>().clip = Audio2;
			Asource4.GetComponent<AudioSource>().Play();
			Instantiate(partikle, transform.position, transform.rotation);
			
			skrYou.pauza =false;
			You.isKinematic = false;
			}else if (skala >= 2 && id != 0){
			gameObject.SetActive(false);
			Asource4.GetComponent<AudioSource>().clip = Audio2;
			Asource4.GetComponent<AudioSource>().Play();
			Instantiate(partikle, transform.position, transform.rotation);
			
			skrYou.pauza =false;
			You.isKinematic = false;
		}
	}
	/// <summary>
	/// Alternates two palettes, outline/body/skeleton as Color1/Color2/Color3 and
	/// Color2/Color3/Color2, ending on the first; with czest 0.1 the waits add up to 7×0.1+0.05 =
	/// 0.75 s, inside one second of growth at speed 1.
	/// </summary>
	public virtual IEnumerator KolorZmiana(){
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
	/// Same palettes over fifteen colour settings; with czest 0.1 the waits add up to 12×0.1+2×0.05
	/// = 1.3 s.
	/// </summary>
	public virtual IEnumerator KolorZmiana2(){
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
	/// Basic porazka ze skalami
	/// </summary>
	public virtual void  Porazenie1 (){
		dawaj = true;
		// Color1 tints only the outline in the first palette, so cyan or green is what tells the
		// two shocks apart.
		Color1 = Color.cyan;
		}
		
	public virtual void  Porazenie2 (){
		dawaj = true;
		Color1 = Color.green;
		}
}
