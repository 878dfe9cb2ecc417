/*
 * Destroys its GameObject once time seconds have passed after Start, one second unless set
 * otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Zabijanie : MonoBehaviour {

public float time;

public Zabijanie () {
time = 1;
}


public IEnumerator Start () {
yield return new WaitForSeconds(time);
Destroy(gameObject);

}

public void Update () {
}
}
