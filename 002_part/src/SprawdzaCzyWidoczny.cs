/*
 * Each frame shows uiS only while trans lies within 4 units of Organizer.KamPozXY in the XY plane,
 * ignoring depth.
 */
using UnityEngine;

[System.Serializable]
public class SprawdzaCzyWidoczny : MonoBehaviour {
	
	public UISprite uiS;
	
	public float odleglosc;
	public Transform trans;
	
	void Start () {
	
	}
	
	void Update () {
		odleglosc = Vector2.Distance(new Vector2(Organizer.KamPozXY.x, Organizer.KamPozXY.y), new Vector2(trans.position.x, trans.position.y));
		if (odleglosc > 4)
			uiS.enabled = false;
		else
			uiS.enabled = true;
	}
}
