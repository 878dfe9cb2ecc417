/*
 * Fades spr out: Anima tweens a value from 1 to 0 over one second, and iTween calls value1 with
 * each step.
 */
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class textPunkt : MonoBehaviour
{
	public tk2dTextMesh spr;
	
	public textPunkt()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Anima()
	{
		iTween.ValueTo(gameObject, new Hash{{"from", 1},{"to", 0},{"time", 1},{"onupdate", "value1"}});
	}
	
	/// <summary>
	/// Color is a struct, so it is copied, given the new alpha, assigned back and committed to the
	/// mesh.
	/// </summary>
	public virtual void value1(float x)
	{
		float a = x;
		Color v = spr.color;
		v.a = a;
		spr.color = v;
		spr.Commit();
	}
	
	public virtual void Main()
	{
		
	}
}
