/*
 * Picks the character's animation each frame from the flags on You, using the normal, small
 * (Pomniejsz) or Halk Animation. wLocie and wKostce record whether a jump or ice clip has already
 * started, so each change of state triggers its clip once. blokada holds back the normal walk
 * crossfade during Odradzanie.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AnimSkrypt : MonoBehaviour {
	public You yosS;
	public Transform trans;
	public Animation Anim;
	public bool wLocie;
	public bool wKostce;
	public Animation AnimMaly;
	public Animation AnimHalk;
	public bool blokada;
	// Use this for initialization
	public virtual void  Start (  )
	{
		trans = gameObject.transform;
	}
    // Update is called once per frame
	    public virtual void  Update (  )
	    {
		    Move();
	    }

	public virtual void  Move (  )
	{
		// Faces right at Y rotation 0 and left at 180.
		if (yosS.mOnRight)
			trans.LocRotY(0);
		else
			trans.LocRotY(180);

		// Takeoff edge: JumpWlocie is set while wLocie is still false.
		if(yosS.JumpWlocie && wLocie == false && yosS.kostekLodu == false)//Na ziemi
		{
			wLocie = true;
			wKostce = false;
			if(yosS.Pomniejsz == false && yosS.Halk == false)
			{		
				Anim.Play ("ZJumpStart");	
				Anim.PlayQueued ("ZJumpStart2");
			}
			else if(yosS.Pomniejsz == true && yosS.Halk == false)
			{
				AnimMaly.Play("MalyJumpStart");	
				AnimMaly.PlayQueued("MalyJumpStart 2");
			}
			else if(yosS.Halk == true)
			{
				AnimHalk.Play("HSkacze");	
				AnimHalk.CrossFadeQueued("HSkacze2");
			}

		}
		else if(!yosS.JumpWlocie && wLocie && yosS.kostekLodu == false)
		{
			// Landing edge; the normal walk crossfade is skipped while blokada is on.
			wLocie = false;		

			if(yosS.Pomniejsz == false && yosS.Halk == false && blokada == false)
			{
				Anim.CrossFade("ZIde1",.1f);
			}
			else if(yosS.Pomniejsz == true && yosS.Halk == false)
			{
				AnimMaly.CrossFade("MalyIde",.1f);
			}
			else if(yosS.Halk == true)
			{
				AnimHalk.CrossFade("HIdzie",.1f);
			}
			wKostce = false;
		}
		if(yosS.kostekLodu && !wKostce)// lodowy
		{
			// Entering ice clears wLocie, so a jump after the ice starts from the takeoff edge.
			wLocie = false;
			wKostce = true;
			if(yosS.Pomniejsz == false)
			{
				Anim.Play("ZIceee");
			}
			else if(yosS.Pomniejsz == true)	
				AnimMaly.Play("ZIceeM");
		}
		if(yosS.kostekLodu2 && wKostce)
		{
			// kostekLodu2 is a one-shot signal cleared here; only the normal-size body plays the
			// second ice clip.
			yosS.kostekLodu2 = false;
			if(yosS.Pomniejsz == false)
			{
				Anim.Play("ZIceee2");
			}			
		}
		if(!yosS.kostekLodu && wKostce)
		{
			// Leaving ice plays the walk clip of whichever form is active.
			wKostce = false;
			yosS.kostekLodu2 = false;
			if(yosS.Pomniejsz == false && yosS.Halk == false)
			{
				Anim.Play("ZIde1");
			}
			else if(yosS.Pomniejsz == true && yosS.Halk == false)
			{
				AnimMaly.Play("MalyIde");
			}
			else if(yosS.Halk == true)
			{
				AnimHalk.Play("HIdzie");
			}
		}
	}

	public virtual IEnumerator  Odradzanie (  )
	{
		blokada = true;
		Anim.Play("Odradzanie");
		// wLocie true makes the next Move see a landing, but blokada keeps the respawn clip
		// playing. After 0.5 s the walk crossfade runs here instead.
		wLocie = true;
		
		yield return new WaitForSeconds(.5f);
		blokada = false;
		Anim.CrossFade("ZIde1",.1f);
	}}
