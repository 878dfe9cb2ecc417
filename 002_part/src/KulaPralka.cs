/*
 * Moves a projectile sideways with a vertical wobble until its life runs out, then puts a bomba
 * object in its place. skala1 grows by life per second. It shortens the trail, lowers the speed to
 * a quarter and widens the wobble range. skala2 swings between plus and minus that range, and blok
 * flips its direction at each edge. With life 1 the projectile lasts about one second.
 */
using UnityEngine;

[System.Serializable]
public class KulaPralka : MonoBehaviour {
	public float life = 1;
	public bool directionR;
	public float speedPocz = 5;
	public float wychylenie = 0.5f;
	private float wychylenie2;
	
	private Transform trans;
	private float skala1;
	private float skala2;
	
	private bool blok;
	
	public TrailRenderer trail;
	public GameObject bomba;
	
	public void Start () {
		trans = transform;
	}

	public void Update () {
		Move();
	}
	public void Move () {
		bool z = true;
		
		skala1 = skala1 + life * Time.deltaTime;
		trail.time = Mathf.Lerp(1, 0, skala1);
		float speed;
		speed = Mathf.Lerp(speedPocz, speedPocz/4, skala1);
		wychylenie2 = Mathf.Lerp(0, wychylenie, skala1);
		
		if (directionR == z) {
			trans.Translate(speed * Time.deltaTime, 0, 0);
		}
		else if (directionR == false) {
			trans.Translate(-speed * Time.deltaTime, 0, 0);
		}
		
		if (skala2 < wychylenie2 && !blok) {
			skala2 = skala2 + life * 2 * Time.deltaTime;
		}
		
		if (skala2 > -wychylenie2 && blok == z) {
			skala2 = skala2 - life * 2 * Time.deltaTime;
		}
		
		if (skala2 >= wychylenie2) {
			blok = true;
		}
		
		else if (skala2 <= -wychylenie2) {
			blok = false;
		}
		
		// skala2 is added to the world y every frame, so it acts as a per-frame offset, not a
		// position.
		float tra = trans.position.y + skala2; 		// wychylenia w pionie
		Vector3 pzc = trans.position;
		pzc.y = tra;
		trans.position = pzc;
		
		if (!(skala1 < 1)) {
			Destroy(gameObject);
			Instantiate(bomba, trans.position, trans.rotation);
		}
	}
	public void OnTriggerEnter (Collider other) {
		// Layer 16 objects get a Dostalem message and the projectile is destroyed; layer 8 and 17
		// objects are deactivated after Org runs SpmSkrawki and gets their position in pozSkr.
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17 || other.gameObject.layer == 16) {
			if (other.gameObject.layer == 16) {
				if (other.gameObject != null) {
					other.gameObject.SendMessage("Dostalem");
					print("zabijamEnemyMeblem");
					Destroy(gameObject);
				}
			}
			else {
				Org.SpmSkrawki();
				Org.pozSkr = other.gameObject.transform.position;
				other.gameObject.SetActiveRecursively(false);
			}
		}
	}
}
