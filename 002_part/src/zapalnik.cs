/*
 * Both Unity callbacks are empty, so this component adds no behaviour.
 */
using UnityEngine;

public class zapalnik : MonoBehaviour {

public void Start () {

}

public void Update () {

}
}
