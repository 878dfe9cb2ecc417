using UnityEngine;

[System.Serializable]
public class palka : MonoBehaviour {

    public EnemyNew Skr;
    public palka() { }

    // Use this for initialization
    public virtual void Start() {

    }

    // Update is called once per frame
    public virtual void Update() {

    }

    /// <summary>
    /// Only raises the hit flag on the enemy; Skr must be assigned or this throws.
    /// </summary>
    public virtual void Udezenie()
    {
 
                Skr.udezam = true;
     
    }
}
