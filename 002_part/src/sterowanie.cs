/*
 * Each fixed step bridges Organizer and PlayerSkrypt: the keyboard axis, the z key and the Jump
 * button override Organizer.KontrolX, Fire and Jump while active.
 */
using UnityEngine;

[System.Serializable]
public class sterowanie : MonoBehaviour {
	
	public PlayerMoj PlayerSkrypt;
	public Vector3 pozycjaKropki;
	public bool dotykany;
	
	void Start () {
	
	}
	
	void FixedUpdate () {
		PlayerSkrypt.dotykany = Organizer.dotykany;
		pozycjaKropki = Organizer.pozKropki;
		PlayerSkrypt.pozycjaKropki = pozycjaKropki;
		Organizer.LudekWPrawo = PlayerSkrypt.mGoingRight;
		// Organizer.idzie takes direction before it is rewritten below, so it lags one step.
		Organizer.idzie = PlayerSkrypt.direction;
		if (Input.GetAxis("Horizontal") == 0)
			PlayerSkrypt.direction = Organizer.KontrolX;
		else
			PlayerSkrypt.direction = Input.GetAxis("Horizontal");
		if (Input.GetKey("z"))
			PlayerSkrypt.fire = true;
		else
			PlayerSkrypt.fire = Organizer.Fire;
		if (Input.GetButton("Jump"))
			PlayerSkrypt.jump = true;
		else
			PlayerSkrypt.jump = Organizer.Jump;
	}
}
