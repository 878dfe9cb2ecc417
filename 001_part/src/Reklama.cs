/*
 * Opens one of two store listing URLs on click, chosen by id; any other id does nothing.
 */
using UnityEngine;
using tk2dRuntime.TileMap;
public class Reklama : MonoBehaviour
{
	
	void Start ()
	{
	}
	
	void OnClick ()
	{
		if (id == 0) {
			Application.OpenURL ("market://details?id=com.example.firstgame");
		} else if (id == 1) {
			Application.OpenURL ("market://details?id=com.example.secondgame");
		}
	}
	
	public int id;
}
