/*
 * Shows the player's head variant for the intro and spawns the controllable player. In WybrGlowy,
 * the Org flags are checked in a fixed order: Standard, Afro, Punk, Zajac, Kot, then 6 to 10. The
 * first flag that is set turns its head on and the other nine off. If no flag is set, no head is
 * changed. Spamuj and Spamuj2 do the same hand-over, and Spamuj2 also logs the spawn position.
 */
using UnityEngine;

[System.Serializable]
public class jaIntro : MonoBehaviour
{
	public Org OrgS;

	public Transform Spawner;
	public GameObject Player;
	public GameObject Touchh;
	public TouchNew TouchNeww;
	public GameObject ja;
	public SmoothFollow kamH;
	public GameObject Glowa_stand ;
	public GameObject Glowa_kot ;
	public GameObject Glowa_afro ;
	public GameObject Glowa_punk ;
	public GameObject Glowa_zajac;
	public GameObject Glowa_6 ;
	public GameObject Glowa_7 ;
	public GameObject Glowa_8 ;
	public GameObject Glowa_9 ;
	public GameObject Glowa_10;

	public virtual void Start()
	{
		
	
		WybrGlowy();
	}


	/// <summary>
	/// The order of the checks decides the winner when several flags are set. For example, Punk and
	/// Kot both true shows only the punk head. Adding a head means adding a field, a branch and a
	/// SetActive(false) line in every other branch.
	/// </summary>
	public virtual void WybrGlowy()
	{
		
		if (OrgS.Glowa_Standard) {
			Glowa_stand.SetActive (true);
			Glowa_kot.SetActive (false);
			Glowa_afro.SetActive (false);
			Glowa_punk.SetActive (false);
			Glowa_zajac.SetActive (false);
			Glowa_6.SetActive (false);
			Glowa_7.SetActive (false);
			Glowa_8.SetActive (false);
			Glowa_9.SetActive (false);
			Glowa_10.SetActive (false);
		} else if (OrgS.Glowa_Afro) {
			Glowa_stand.SetActive (false);
			Glowa_kot.SetActive (false);
			Glowa_afro.SetActive (true);
			Glowa_punk.SetActive (false);
			Glowa_zajac.SetActive (false);
			Glowa_6.SetActive (false);
			Glowa_7.SetActive (false);
			Glowa_8.SetActive (false);
			Glowa_9.SetActive (false);
			Glowa_10.SetActive (false);
		} else if (OrgS.Glowa_Punk) {
			Glowa_stand.SetActive (false);
			Glowa_kot.SetActive (false);
			Glowa_afro.SetActive (false);
			Glowa_punk.SetActive (true);
			Glowa_zajac.SetActive (false);
			Glowa_6.SetActive (false);
			Glowa_7.SetActive (false);
			Glowa_8.SetActive (false);
			Glowa_9.SetActive (false);
			Glowa_10.SetActive (false);
		} else if (OrgS.Glowa_Zajac) {
			Glowa_stand.SetActive (false);
			Glowa_kot.SetActive (false);
			Glowa_afro.SetActive (false);
			Glowa_punk.SetActive (false);
			Glowa_zajac.SetActive (true);
			Glowa_6.SetActive (false);
			Glowa_7.SetActive (false);
			Glowa_8.SetActive (false);
			Glowa_9.SetActive (false);
			Glowa_10.SetActive (false);
		} 
		else if (OrgS.Glowa_Kot) {
			Glowa_stand.SetActive (false);
			Glowa_kot.SetActive (true);
			Glowa_afro.SetActive (false);
			Glowa_punk.SetActive (false);
			Glowa_zajac.SetActive (false);
			Glowa_6.SetActive (false);
			Glowa_7.SetActive (false);
			Glowa_8.SetActive (false);
			Glowa_9.SetActive (false);
			Glowa_10.SetActive (false);
		} 
		else if (OrgS.Glowa_6) {
			Glowa_stand.SetActive (false);
			Glowa_kot.SetActive (false);
			Glowa_afro.SetActive (false);
			Glowa_punk.SetActive (false);
			Glowa_zajac.SetActive (false);
			Glowa_6.SetActive (true);
			Glowa_7.SetActive (false);
			Glowa_8.SetActive (false);
			Glowa_9.SetActive (false);
			Glowa_10.SetActive (false);
		} 
		else if (OrgS.Glowa_7) {
			Glowa_stand.SetActive (false);
			Glowa_kot.SetActive (false);
			Glowa_afro.SetActive (false);
			Glowa_punk.SetActive (false);
			Glowa_zajac.SetActive (false);
			Glowa_6.SetActive (false);
			Glowa_7.SetActive (true);
			Glowa_8.SetActive (false);
			Glowa_9.SetActive (false);
			Glowa_10.SetActive (false);
		}
		 else if (OrgS.Glowa_8) {
			Glowa_stand.SetActive (false);
			Glowa_kot.SetActive (false);
			Glowa_afro.SetActive (false);
			Glowa_punk.SetActive (false);
			Glowa_zajac.SetActive (false);
			Glowa_6.SetActive (false);
			Glowa_7.SetActive (false);
			Glowa_8.SetActive (true);
			Glowa_9.SetActive (false);
			Glowa_10.SetActive (false);
		} 
		else if (OrgS.Glowa_9) {
			Glowa_stand.SetActive (false);
			Glowa_kot.SetActive (false);
			Glowa_afro.SetActive (false);
			Glowa_punk.SetActive (false);
			Glowa_zajac.SetActive (false);
			Glowa_6.SetActive (false);
			Glowa_7.SetActive (false);
			Glowa_8.SetActive (false);
			Glowa_9.SetActive (true);
			Glowa_10.SetActive (false);
		} else if (OrgS.Glowa_10) {
			Glowa_stand.SetActive (false);
			Glowa_kot.SetActive (false);
			Glowa_afro.SetActive (false);
			Glowa_punk.SetActive (false);
			Glowa_zajac.SetActive (false);
			Glowa_6.SetActive (false);
			Glowa_7.SetActive (false);
			Glowa_8.SetActive (false);
			Glowa_9.SetActive (false);
			Glowa_10.SetActive (true);
		} 

	}

	public virtual void Update()
	{
	}

	public virtual void Spamuj()
	{

		// Sets the static intro flag on Org before the player exists.
		Org.intro = true;
		// Spawns the player at the Spawner's pose. It is registered with OrgS as both PlayerInG
		// and PlayerWgrze, given to TouchNeww as its You component, and made the camera target.
		// The intro figure ja is then hidden.
		GameObject dobcio = Instantiate (Player, Spawner.position, Spawner.rotation);

		Touchh.SetActive (true);
		OrgS.PlayerInG = dobcio.transform;

		OrgS.PlayerWgrze = dobcio;

		TouchNeww.Player = dobcio.GetComponent<You>();
		kamH.targetTrans = dobcio.transform;
		ja.SetActive (false);
	}
	public virtual void Spamuj2()
	{

		Org.intro = true;
		GameObject dobcio = Instantiate (Player, Spawner.position, Spawner.rotation);

		Touchh.SetActive (true);
		OrgS.PlayerInG = dobcio.transform;

		OrgS.PlayerWgrze = dobcio;
	
		TouchNeww.Player = dobcio.GetComponent<You>();
		kamH.targetTrans = dobcio.transform;
		ja.SetActive (false);
		print ("spamuje"+ dobcio.transform.position);
	}


}
