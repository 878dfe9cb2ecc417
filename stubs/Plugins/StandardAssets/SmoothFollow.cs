// Stand-in for Unity's standard asset SmoothFollow (the game's variant with targetTrans, damp and dampHigh): the camera follows its
// target, closing the gap each frame by damp (across) and dampHigh (up and down), keeping its own depth.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform targetTrans;
	public float damp = 3f;
	public float dampHigh = 3f;

	void LateUpdate()
	{
		if (!targetTrans) return;
		Vector3 p = transform.position, t = targetTrans.position;
		p.x = Mathf.Lerp(p.x, t.x, damp * Time.deltaTime);
		p.y = Mathf.Lerp(p.y, t.y, dampHigh * Time.deltaTime);
		transform.position = p;
	}
}
