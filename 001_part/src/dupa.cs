using UnityEngine;

[System.Serializable]
public class dupa : MonoBehaviour {
	public tk2dTextMesh fff;
	public float jj=0f;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Shows jj every frame; tk2d text changes need Commit.
		fff.text = jj.ToString();
		fff.Commit();
	}
}
