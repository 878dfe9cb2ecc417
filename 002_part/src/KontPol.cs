/*
 * Drives an enemy's look from the flags of an EnemyNew script. Each frame Update starts Move,
 * which sets the transform's rotation y component from mRight and picks a clip from uciekl and
 * bije. animKoniec keeps the stop and hit clips from restarting every frame. After a hit, a
 * one-second wait clears bije so walking resumes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KontPol : MonoBehaviour {
	
	public EnemyNew EnemyS;
	public Transform trans;
	public Animation Anim;
	public bool animKoniec;
	public bool rotBool;
	
	public KontPol () {
		
	}
	
	public void Start () {
		trans = gameObject.transform;
	}
	
	public void Update () {
		StartCoroutine(Move());
	}
	
	public IEnumerator Move () {
		
		bool sp = true;
			
		if (EnemyS.mRight == sp) {
			if (trans.localRotation.y != 180) {
				rotBool = true;
				
				Quaternion pzc = trans.localRotation;
				int wl = 180;
				pzc.y = wl;
				trans.localRotation = pzc;
			}
		}
		else if (!EnemyS.mRight) {
			if (trans.localRotation.y != 0) {
				rotBool = false;
				Quaternion ptzc = trans.localRotation;
				int wtl = 0;
				ptzc.y = wtl;
				trans.localRotation = ptzc;
			}
		}
		
		if (EnemyS.uciekl == false && EnemyS.bije == false) {
			Anim.Play("PolIde1");
			animKoniec = false;
		}
		else if (EnemyS.uciekl == sp && animKoniec == false) {
			animKoniec = true;
			Anim.Play("PolStop");
		}
		else if (EnemyS.bije == sp && animKoniec == false) {
			animKoniec = true;
			Anim.Play("PolHit");
			// Queue the walk clip so it follows the hit clip.
			Anim.PlayQueued("PolIde1");
			
			yield return new WaitForSeconds (1);
			EnemyS.bije = false;
			animKoniec = false;
		}
	}
}
