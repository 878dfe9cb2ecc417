using UnityEngine;

/// <summary>
/// This only carries the Treser reference. Start and Update are empty.
/// </summary>
[System.Serializable]
public class Basen_obj : MonoBehaviour {
    public TresRybek Treser;

    // Use this for initialization
    public virtual void Start () {

    }

    // Update is called once per frame
    public virtual void Update () {

    }
}
