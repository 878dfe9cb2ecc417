/*
 * Jetpack pickup: when a layer-13 collider enters while Org.Dopalacz is false, it spawns the
 * JetPuck prefab from Resources here and hides itself.
 */
using UnityEngine;

[System.Serializable]
public class pickJetPack : MonoBehaviour
{
	public GameObject JetPuckObj;

	public virtual void Start()
	{
		JetPuckObj = (GameObject)Resources.Load("JetPuck/JetPuck", typeof(GameObject));
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13 && !Org.Dopalacz)
		{
			Instantiate(JetPuckObj, transform.position, transform.rotation);
			gameObject.SetActive(false);
		}
	}
}
