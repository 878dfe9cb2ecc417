/*
 * Re-enables gravity for layer-19 rigidbodies that enter. The pocz flag then ignores further
 * entries for one second.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class basWidaGor : MonoBehaviour {
    public bool pocz;

		public void Start () {
	}
	
	public void Update () {
	}
	
	public void OnTriggerEnter (Collider other) {
        if(other.gameObject.layer==19 && pocz==false && other.gameObject.GetComponent<Rigidbody>()!=null){
        other.gameObject.GetComponent<Rigidbody>().useGravity=true;
        StartCoroutine(Poczekj());
        }
	}
    public IEnumerator Poczekj() {
        pocz=true;
        yield return new WaitForSeconds(1);
        pocz=false;
    }
}
