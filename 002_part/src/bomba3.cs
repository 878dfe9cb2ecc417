/*
 * While start stays true, Move grows two sprites and a collider from zero, fades the sprites out,
 * then deactivates the object. Awake hides all three at zero scale; nothing here starts Move, so
 * it must run as a coroutine after start is set, or it exits at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class bomba3 : MonoBehaviour
{
	public float wielkosc = 0.7f;
	public float time = 1;
	public bool start = false;
	public tk2dSprite sprte1;
	public tk2dSprite sprte2;
	public float wielSpr1 = 1;
	public float wielSpr2 = 2.4f;
	public Transform kolider;
	
	private float skala = 0;
	public bool Blok = false;
	
	private float SkalaSpr1;
	private float SkalaSpr2;
	private float SkalaKol;
	private float Alpha;
	
	public void Awake()
	{
		sprte1.scale = Vector3.zero;
		sprte2.scale = Vector3.zero;
		kolider.localScale = Vector3.zero;
	}
	public void Update()
	{
		
	}
	public IEnumerator Move()
	{
		bool tak = true;
		
			while(start == tak)
			{
				if(Blok == false)
				{
					Blok = true;
					skala = 0;
					kolider.localScale = Vector3.zero;
				}
				// The inspector value of time is overwritten: wielSpr1 above 1.5 runs at 1 per
				// second, otherwise 2, so with wielSpr1 = 1 skala reaches 1 after about 0.5
				// seconds.
				if(wielSpr1 > 1.5f)
				{
					time = 1;
				}else
				if(wielSpr1 <= 1.5f)
				{
					time = 2;
				}
				
				skala += time*Time.deltaTime;
				SkalaSpr1 = Mathf.Lerp(0,wielSpr1,skala);
				SkalaSpr2 = Mathf.Lerp(0,wielSpr2,skala);
				
				sprte1.scale = new Vector3(SkalaSpr1,SkalaSpr1,SkalaSpr1);
				sprte2.scale = new Vector3(SkalaSpr2,SkalaSpr2,SkalaSpr2);
				
				Alpha = Mathf.Lerp(1,0,skala);
				sprte1.color = new Color(sprte1.color.r, sprte1.color.g, sprte1.color.b,  Alpha);
				sprte2.color = new Color(sprte2.color.r, sprte2.color.g, sprte2.color.b,  Alpha);
				
				
				SkalaKol = Mathf.Lerp(0,wielkosc,skala);
				kolider.localScale = new Vector3(SkalaKol,SkalaKol,SkalaKol);
				if(skala >= 1)
				{
					start = false;
					Blok = false;
	  				// Deactivating stops the coroutine at its next yield, but the collider reset
	  				// below still runs.
	  				gameObject.SetActive(false);
	  				kolider.localScale = Vector3.zero;
	  			}
	  			
	  			if(Org.Reset == tak)//Wyłaczanie przez reset
	  			{
	  				start = false;
					Blok = false;
	  				gameObject.SetActive(false);
	  				kolider.localScale = Vector3.zero;
	  			}
	  			
	  			yield return null;
	  		}
	   
	}
	 
	 
}
