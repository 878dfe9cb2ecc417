/*
 * Models a ship that a layer-13 object boards on trigger contact. Wsiadaj hides the boarder,
 * disables its You script, points its camera here, starts Petla to copy the ship's position into
 * Org.PozYou and slides in with Dalej1. Jump swings x between 1.2 and -1.4 and drops y by 5;
 * WSkoku blocks new jumps until Dalej2, the oncomplete callback, clears it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class statek : MonoBehaviour {
	
	public bool Lece;
	public GameObject Player;
	public You SkrPlayer;
	public Transform trans;
	public bool WSkoku;
	public bool Zprawej;
	
	void Start () {
		trans = transform;
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		// While flying, layer 8 or 17 objects are hidden and their position is stored in
		// Org.pozSkr; layer 16 objects get Dostalem.
		if ((other.gameObject.layer == 8 && Lece) || (other.gameObject.layer == 17 && Lece))
		{
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActive(false);
		}
		else if (other.gameObject.layer == 13 && !Lece)
		{
			Wsiadaj(other.gameObject);
		}
		else if (other.gameObject.layer == 16 && Lece && other.gameObject != null)
		{
			other.gameObject.SendMessage("Dostalem");
		}
	}
	
	public void Wsiadaj (GameObject x) {
		// Unparenting makes the local coordinates used by the tweens and by pozX and pozY equal
		// world coordinates.
		transform.parent = null;
		Lece = true;
		Player = x;
		SkrPlayer = (You)Player.GetComponent(typeof(You));
		SkrPlayer.enabled = false;
		Player.SetActive(false);
		SkrPlayer.cam.targetTrans = gameObject.transform;
		SkrPlayer.statekSkr = (statek)gameObject.GetComponent(typeof(statek));
		Org.instance.odlGPow = 7;
		StartCoroutine(Petla());
		Dalej1();
	}
	
	public void kamZoom (float x) {
		Org.instance.mojKamera.orthographicSize = x;
	}
	
	public void Dalej1 () {
		Hashtable c = new Hashtable();
		c.Add("x", -1.4f);
		c.Add("islocal", true);
		c.Add("time", 1);
		c.Add("easetype", "linear");
		c.Add("oncomplete", "Dalej2");
		iTween.MoveTo(gameObject, c);
		WSkoku = true;
	}
	
	public void Dalej2 () {
		WSkoku = false;
	}
	
	/// <summary>
	/// Sinks the ship 1 unit per second along its own y until WSkoku becomes true.
	/// </summary>
	public IEnumerator JadeWdol () {
		while (!WSkoku)
		{
			trans.Translate(0, -1 * Time.deltaTime, 0);
			yield return null;
		}
	}
	
	public IEnumerator Petla () {
		while (Lece)
		{
			Org.PozYou = trans.position;
			yield return null;
		}
	}
	
	public void Jump () {
		print("myJump");
		float a = trans.localPosition.y;
		float c = trans.localPosition.x;
		// Both tweens last 1 s, but only the x tween calls Dalej2, so WSkoku clears when it ends;
		// iTween.Stop first cancels every tween on the ship.
		if (!Zprawej && !WSkoku)
		{
			iTween.Stop(gameObject);
			Hashtable hx = new Hashtable();
			hx.Add("from", c);
			hx.Add("to", 1.2f);
			hx.Add("onupdate", "pozX");
			hx.Add("time", 1);
			hx.Add("easetype", "spring");
			hx.Add("oncomplete", "Dalej2");
			iTween.ValueTo(gameObject, hx);
			Hashtable hy = new Hashtable();
			hy.Add("from", a);
			hy.Add("to", a - 5);
			hy.Add("onupdate", "pozY");
			hy.Add("time", 1);
			hy.Add("easetype", "easeOutQuad");
			iTween.ValueTo(gameObject, hy);
			WSkoku = true;
			Zprawej = true;
		}
		else if (Zprawej && !WSkoku)
		{
			iTween.Stop(gameObject);
			Hashtable hx = new Hashtable();
			hx.Add("from", c);
			hx.Add("to", -1.4f);
			hx.Add("onupdate", "pozX");
			hx.Add("time", 1);
			hx.Add("easetype", "spring");
			hx.Add("oncomplete", "Dalej2");
			iTween.ValueTo(gameObject, hx);
			Hashtable hy = new Hashtable();
			hy.Add("from", a);
			hy.Add("to", a - 5);
			hy.Add("onupdate", "pozY");
			hy.Add("time", 1);
			hy.Add("easetype", "easeOutQuad");
			iTween.ValueTo(gameObject, hy);
			WSkoku = true;
			Zprawej = false;
		}
	}
	
	public void pozX (float X) {
		Vector3 poz = trans.localPosition;
		poz.x = X;
		trans.localPosition = poz;
	}
	
	public void pozY (float X) {
		Vector3 poz = trans.localPosition;
		poz.y = X;
		trans.localPosition = poz;
	}
}
