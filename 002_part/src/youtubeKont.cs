/*
 * Hides its GameObject at start if the store records kliknietyYoutube.
 */
using UnityEngine;

public class youtubeKont : MonoBehaviour {
public Store storeS;

public void Start () {

	if (storeS.kliknietyYoutube == true && gameObject.activeSelf == true){
		gameObject.SetActive(false);
	}

}

public void Update () {

}
}
