/*
 * Pickup that sends PomniejszIn to any layer 13 object entering it and then destroys itself.
 */
using UnityEngine;
[System.Serializable]
public class Pomniejszanie : MonoBehaviour
{
 public Pomniejszanie()
	{
		}
 public virtual void Start()
{
	
}
 public virtual void Update ()
{
}
 public virtual void OnTriggerEnter (Collider other)
{
 if(other.gameObject.layer == 13)
{
 other.gameObject.SendMessage("PomniejszIn");
 Destroy(gameObject);
}
}
}
