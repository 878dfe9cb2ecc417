/*
 * Only holds a TresRybek reference. Start and Update do nothing.
 */
using UnityEngine;
[System.Serializable]
public class Basen_obj : MonoBehaviour {
    public TresRybek Treser;

		public void Start () {
	}

	public void Update () {
	}
}
