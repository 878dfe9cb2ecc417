/*
 * Short-lived projectile that flies sideways, slowing down and wobbling more as it ages, then
 * leaves a bomb behind. Move advances skala1 from 0 to 1 over 1/life seconds and derives the trail
 * length, speed and wobble from it. Triggers on layer 16 send Dostalem to the target, while
 * objects on layers 8 and 17 are deactivated and reported to Org.
 */
using UnityEngine;

[System.Serializable]
public class KulaPralka : MonoBehaviour {

	public float life = 1;
	public bool directionR;
	public float speedPocz = 5f;
	public float wychylenie = 0.5f;
	float wychylenie2;
	Transform trans;
	float skala1;
	float skala2;
	bool blok;
	
	public TrailRenderer trail;
	public GameObject bomba;
	// Use this for initialization
	public virtual void Start () {
		trans = transform;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Move();
	}
	
	public virtual void Move(){
		float speed = 0;
		
		// With life 1 the projectile lasts about 1 s, during which trail time goes from 1 to 0,
		// speed from speedPocz to speedPocz/4, and wobble amplitude from 0 to wychylenie.
		skala1 += life * Time.deltaTime;
		trail.time = Mathf.Lerp(1,0,skala1);
		
		speed = Mathf.Lerp(speedPocz, speedPocz/4, skala1);
		
		wychylenie2 = Mathf.Lerp(0,wychylenie,skala1);
		
		if(directionR){
			trans.Translate(speed * Time.deltaTime, 0,0);
		}else if(!directionR){
			trans.Translate(-speed * Time.deltaTime, 0,0);
		}
		
		// skala2 swings between plus and minus wychylenie2 at twice the life rate, and blok
		// reverses the direction at each edge. It is added to the current y every frame, so it
		// acts as a per-frame vertical step.
		if(skala2 < wychylenie2 && !blok){
			skala2 += life * 2 * Time.deltaTime;
		}
		if(skala2 > -wychylenie2 && blok){
			skala2 -= life * 2 * Time.deltaTime;
		}
		
		if(skala2 >= wychylenie2){
			blok = true;
		}else if(skala2 <= -wychylenie2){
			blok = false;
		}
		
		trans.PosY(trans.position.y + skala2);
		
		
		if(skala1 >= 1){
			Destroy(gameObject);
			Instantiate(bomba, trans.position, trans.rotation);
		}
		
	}
	
	public virtual void OnTriggerEnter(Collider other){
		if(other.gameObject.layer == 8 || other.gameObject.layer == 17 || other.gameObject.layer == 16){
			
			if(other.gameObject.layer == 16){
				
				if(other.gameObject != null){
				other.gameObject.SendMessage("Dostalem");
				print("zabijamEnemyMeblem");
				Destroy(gameObject);
				}
			}else{
			
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActiveRecursively(false);
			}
		
		
		
		}
	}
}
