using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class wykryjPlyUfo : MonoBehaviour {
    public LozkoUfo SkrUfo;

    /// <summary>
    /// Definiuje domyślne stany początkowe.
    /// </summary>
    virtual public void Start () {
		
	}
	
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	virtual public void Update () {
		
	}

   virtual public void OnTriggerEnter(Collider other)
    {
          // Starts the UFO animation only for layer 13 and only while SkrUfo.wlaczony is false.
          // SkrUfo must be assigned.
          if (other.gameObject.layer == 13 && !SkrUfo.wlaczony)
                {
                            SkrUfo.StartAnim();
                }
    }
}
