/*
 * Each frame, turns the body by yosS.mOnRight and switches the belly and leg animations when
 * yosS.JumpWlocie changes.
 */
using UnityEngine;

[System.Serializable]
public class brzuchAnim : MonoBehaviour
{
	public You yosS;
	public Transform trans;
	
	public Animation AnimBrzuch;
	public Animation AnimNogi;
	
	/// <summary>
	/// Remembers the last jump state, so jump or walk clips start only on a change and not every
	/// frame.
	/// </summary>
	public bool wLocie;
	
	public virtual void Start()
	{
		trans = gameObject.transform;
	}
	
	public virtual void Update()
	{
		Move();
	}
	
	public virtual void Move()
	{
		if(yosS.mOnRight == true)
		{
			var rot = trans.localRotation;
			rot.y = 0;
			trans.localRotation = rot;
		}
		else
		{
			var rot = trans.localRotation;
			rot.y = 180;
			trans.localRotation = rot;
		}
		
		if(yosS.JumpWlocie == true && wLocie == false)
		{
			wLocie = true;
			
			// Each jump plays its first clip and then queues the second one to follow it.
			AnimBrzuch.Play("brzuchSkok");
			AnimBrzuch.PlayQueued("brzuchSkok2");
			
			AnimNogi.Play("NigiSkok1");
			AnimNogi.PlayQueued("NigiSkok2");
		}
		else if(yosS.JumpWlocie == false && wLocie == true)
		{
			wLocie = false;
			
			AnimBrzuch.Play("brzuchWalk1");
			
			AnimNogi.Play("nogiWalk1");
		}
	}
	
	public virtual void Main()
	{
	}
}
