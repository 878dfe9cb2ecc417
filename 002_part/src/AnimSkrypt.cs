/*
 * Plays the character's clips each frame from flags on the You component, choosing among three
 * Animation sets: normal, shrunk (Pomniejsz) and Halk. wLocie and wKostce record whether the jump
 * or ice clip has already started, so each clip begins on a state change instead of every frame.
 * Odradzanie plays the respawn clip and sets blokada for 0.5 s, so the normal landing cross-fade
 * cannot cut it off.
 */
using UnityEngine;
using System.Collections;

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
	public virtual void Start () {
		trans = gameObject.transform;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Move();
	}
	
	public virtual void Move () {
		bool prawda = true;
		// Sets the y component of the rotation quaternion to 0 or 180 depending on mOnRight.
		if ( yosS.mOnRight == prawda ) {
			var angle = trans.localRotation;
			angle.y = 0;
			trans.localRotation = angle;
		} else {
			var angle = trans.localRotation;
			angle.y = 180;
			trans.localRotation = angle;
		}
		
		// Jump start is skipped while frozen; the first clip plays and the second part is queued
		// after it.
		if ( yosS.JumpWlocie == prawda && !wLocie && !yosS.kostekLodu ) {
			wLocie = true;
			wKostce = false;
			
			if ( !yosS.Pomniejsz && !yosS.Halk ) {
				Anim.Play("ZJumpStart");
				Anim.PlayQueued("ZJumpStart2");
			} else if ( yosS.Pomniejsz == prawda && !yosS.Halk ) {
				AnimMaly.Play("MalyJumpStart");
				AnimMaly.PlayQueued("MalyJumpStart 2");
			} else if ( yosS.Halk == prawda ) {
				AnimHalk.Play("HSkacze");
				AnimHalk.CrossFadeQueued("HSkacze2");
			}
		} else if ( yosS.JumpWlocie == false && wLocie == prawda && !yosS.kostekLodu ) {
			wLocie = false;
			
			if ( !yosS.Pomniejsz && !yosS.Halk && !blokada ) Anim.CrossFade("ZIde1", 0.1f);
			else if ( yosS.Pomniejsz == prawda && !yosS.Halk ) AnimMaly.CrossFade("MalyIde", 0.1f);
			else if ( yosS.Halk == prawda ) AnimHalk.CrossFade("HIdzie", 0.1f);
			
			wKostce = false;
		}
		
		// Entering ice clears wLocie, so when the ice ends the walk clip is restarted by the
		// ice-exit branch rather than the landing branch.
		if ( yosS.kostekLodu == prawda && !wKostce ) {
			wLocie = false;
			wKostce = true;
			
			if ( !yosS.Pomniejsz ) Anim.Play("ZIceee");
			else if ( yosS.Pomniejsz == prawda ) AnimMaly.Play("ZIceeM");
		}
		
		// kostekLodu2 is a one-shot trigger consumed here; only the normal model has a second ice
		// clip.
		if ( yosS.kostekLodu2 == prawda && wKostce == prawda ) {
			yosS.kostekLodu2 = false;
			if ( !yosS.Pomniejsz ) Anim.Play("ZIceee2");
		}
		
		if ( yosS.kostekLodu == false && wKostce == prawda ) {
			wKostce = false;
			yosS.kostekLodu2 = false;
			if ( !yosS.Pomniejsz && !yosS.Halk ) Anim.Play("ZIde1");
			else if ( yosS.Pomniejsz == prawda && !yosS.Halk ) AnimMaly.Play("MalyIde");
			else if ( yosS.Halk == prawda ) AnimHalk.Play("HIdzie");
		}
	}
	
	public virtual IEnumerator Odradzanie () {
		blokada = true;
		Anim.Play("Odradzanie");
		// Makes the next Move take the landing branch, whose normal-model cross-fade is skipped
		// while blokada holds; this coroutine does that cross-fade after 0.5 s.
		wLocie = true;
		
		yield return new WaitForSeconds(0.5f);
		
		blokada = false;
		
		Anim.CrossFade("ZIde1", 0.1f);
	}
}
