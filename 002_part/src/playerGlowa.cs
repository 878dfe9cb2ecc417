/*
 * Holds flags and a player reference for other scripts; it has no behavior.
 */
using UnityEngine;

[System.Serializable]
public class playerGlowa : MonoBehaviour
{
	public bool zabity;
	public bool sprawdzam;
	public GameObject player;
}
