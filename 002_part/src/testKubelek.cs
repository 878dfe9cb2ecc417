/*
 * Once bl becomes true, tweens this object to local y 3 with an elastic ease over 1.5 s; the bl2
 * latch starts that tween only once.
 */
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class testKubelek : MonoBehaviour
{
	public bool bl;
	public bool bl2;
	
	public testKubelek()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		bool d = true;
		if (bl == d && !bl2)
		{
			bl2 = true;
			iTween.MoveTo(gameObject, new Hash{{"y", 3},{"time", 1.5f},{"islocal", true},{"easetype", "easeOutElastic"},{"ignoretimescale", true}});
		}
	}
	
	public virtual void Main()
	{
		
	}
}
