/*
 * Holds two flags and a player reference, with no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class playerGlowa : MonoBehaviour {

    public bool zabity;
    public bool sprawdzam;
    public GameObject player;

}
