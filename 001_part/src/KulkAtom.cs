/*
 * When touched by layer 13, or by a layer-21 trigger, the object deactivates itself, spawns
 * BombAtom and plays AudioRozp on Org's fourth shared source at a rising pitch.
 */
using UnityEngine;

[System.Serializable]
public class KulkAtom : MonoBehaviour {

	public GameObject BombAtom;
	
	public AudioSource[] AudioS;
	public AudioClip AudioRozp;
	
	// Use this for initialization
	public virtual void Start () {
		// AudioS must already hold at least four elements; these slots are overwritten with Org's
		// shared sources.
		AudioS[0] = Org.Asource1;
		AudioS[1] = Org.Asource2;
		AudioS[2] = Org.Asource3;
		AudioS[3] = Org.Asource4;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnCollisionEnter(Collision other){
		if(other.gameObject.layer == 13){
			Dostalem();
		}
	}
	
	public virtual void OnTriggerEnter(Collider other){
		if(other.gameObject.layer == 21 || other.gameObject.layer == 13){
			Dostalem();
		}
	}
	
	public virtual void Dostalem(){
		gameObject.SetActive(false);
		Instantiate(BombAtom, transform.position, transform.rotation);
		AudioHit();
	}
	
	public virtual void AudioHit(){
		AudioS[3].GetComponent<AudioSource>().clip = AudioRozp;
		// The pitch climbs by 0.1 per hit from the shared AKasyno.idPitch and wraps back to 0.9
		// once it passes about 1.8.
		if(AKasyno.idPitch <=1.8f){
		AKasyno.idPitch += 0.1f;
		}else{
		AKasyno.idPitch = 0.9f;
		}
		AudioS[3].GetComponent<AudioSource>().pitch = AKasyno.idPitch;
		AudioS[3].GetComponent<AudioSource>().Play();
	}
}
