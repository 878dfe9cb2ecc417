/*
 * Moves its object as a parallax layer that follows the camera at a fraction of the camera's
 * motion.
 */
using UnityEngine;

[System.Serializable]
public class PlanTla : MonoBehaviour
{

public float przsuniecie;
	public float przsuniecieY;
	public Transform cameraTrams;
	public Transform myTrans;
	public float pozycjaPoczatkowaX;
	public float camPoczatkowaX;
	public float camPoczatkoway;
	public float pozycjaPoczatkoway;
	public PlanTla()
	{
		przsuniecie = 2;
		przsuniecieY = 2;
	}

	public virtual void Start()
	{
		myTrans = this.gameObject.transform;
		camPoczatkowaX = cameraTrams.position.x;
		camPoczatkoway = cameraTrams.position.y;
		pozycjaPoczatkowaX = myTrans.position.x;
		pozycjaPoczatkoway = myTrans.position.y;
	}

	public virtual void Update()
	{
		// The layer moves by the camera's offset from its start divided by przsuniecie. With the
		// default of 2, a camera move of +10 in x moves the layer +5. The y axis below uses the
		// same divisor.
		var newpos = pozycjaPoczatkowaX - ((camPoczatkowaX / przsuniecie) - (cameraTrams.position.x / przsuniecie));
		Vector3 temp;
		float temp2;
		temp = myTrans.position;
		temp.x = (temp2 = newpos);
		myTrans.position = (temp = temp);
		newpos = pozycjaPoczatkoway - ((camPoczatkoway / przsuniecie) - (cameraTrams.position.y / przsuniecie));
		temp = myTrans.position;
		temp.y = (temp2 = newpos);
		myTrans.position = (temp = temp);
	}
}
