/*
 * On click, signs in to Play Game Services if the player is not signed in yet, otherwise shows the
 * leaderboards. The first click therefore only signs in.
 */
using UnityEngine;

[System.Serializable]
public class btnLead : MonoBehaviour
{
	public End EndS;
	
	public virtual void Start()
	{
	}
	
	public virtual void OnClick()
	{
		if(Prime31.PlayGameServices.isSignedIn() == false)
		{
			Prime31.PlayGameServices.authenticate();
		}
		else
		{
			Prime31.PlayGameServices.showLeaderboards();
		}
	}
	
	public virtual void Main()
	{
	}
}
