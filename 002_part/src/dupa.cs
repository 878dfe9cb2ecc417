/*
 * Every frame writes jj as text into fff and commits the mesh.
 */
using UnityEngine;

[System.Serializable]
public class dupa : MonoBehaviour {
	
	public tk2dTextMesh fff;
	public float jj;
	void Start () {

	}
	
	void Update () {
		fff.text = jj.ToString();
		fff.Commit();
	}
}
