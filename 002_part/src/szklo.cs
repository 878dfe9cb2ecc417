/*
 * One-shot break: Dostalem spawns partikle at this object's pose, sets the static Organizer.szklo
 * and destroys this GameObject.
 */
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class szklo : MonoBehaviour
{
	public GameObject partikle;
	public bool dostlaem;
	
	public szklo()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Dostalem()
	{
		// Destroy takes effect only at the end of the frame, so this guard stops repeated calls in
		// that frame from spawning more particles.
		if (!dostlaem)
		{
			dostlaem = true;
			Instantiate(partikle, transform.position, transform.rotation);
			Organizer.szklo = true;
			Destroy(this.gameObject);
		}
	}
	
	public virtual void Main()
	{
		
	}
}
