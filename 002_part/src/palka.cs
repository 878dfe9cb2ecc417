/*
 * Passes on a hit: Udezenie sets udezam on the linked EnemyNew.
 */
using UnityEngine;

[System.Serializable]
public class palka : MonoBehaviour
{

public EnemyNew Skr;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Udezenie()
	{
		Skr.udezam = true;
	}
}
