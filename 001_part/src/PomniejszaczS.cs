/*
 * Shrink pickup that drifts left at a fixed depth and expires after three seconds. When the player
 * layer touches it, it shrinks YouSkr and may complete mission 32.
 */
using UnityEngine;
[System.Serializable]
public class PomniejszaczS : MonoBehaviour
{
	public  float speed;
	public Transform trans;
	public  float zycie;
 public PomniejszaczS()
	{
		speed = 1f;
	}
 public virtual void Start()
{
	trans = transform;
}
 public virtual void Update ()
{
	trans.Translate(-speed * Time.deltaTime, 0, 0);
	trans.PosZ(-0.08f);
	zycie += 1 * Time.deltaTime;
	if(zycie > 3){
	Destroy(gameObject);}
}
 public virtual void OnTriggerEnter (Collider other)
{
 if(other.gameObject.layer == 13 && gameObject.activeSelf)
{
 if(Org.instance.YouSkr != null)
{
	// Mision32 runs before PomniejszIn, so it sees Pomniejsz as it was before this pickup.
	if(Achiv.instance.MisjeDoOsiag[32] == false)
		Mision32();
 Org.instance.YouSkr.PomniejszIn();
}
 Destroy(gameObject);
}
}
 public virtual void OnBecameInvisible ()
{
}
public virtual void Mision32 ()
{
	bool M32 = false;
	// M32 is set only if mission 32 is among the drawn missions and is not yet achieved.
	for(int m = 0; m <= Achiv.instance.WylosowaneMis.Length-1;m++)
	{
		if(Achiv.instance.WylosowaneMis[m] == 32 && Achiv.instance.MisjeDoOsiag[32] == false && M32 == false)
		{
		M32 = true;
		}
	}
	if(M32 == true && Org.instance.YouSkr.Pomniejsz == true)
	{
		Achiv.instance.MisjeDoOsiag[32] = true;
		Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
	}
}
}
