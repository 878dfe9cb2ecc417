using UnityEngine;

[System.Serializable]
public class camH : MonoBehaviour
{
    public GameObject CamHG;
    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }
    public virtual void Boom()
    {	
		// Both methods relay a message of the same name to every script on CamHG.
		CamHG.SendMessage("Boom");
    }
	
	public virtual void Koniec()
    {	
		CamHG.SendMessage("Koniec");
    }
}
