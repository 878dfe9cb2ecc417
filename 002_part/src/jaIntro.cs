/*
 * Sets up the intro character and hands control to a spawned player. Start shows the head whose
 * flag is set on OrgS and hides the other nine; with no flag set, every head keeps its current
 * state. Spamuj and Spamuj2 create the Player prefab at Spawner and register it with OrgS,
 * TouchNeww and the camera follower kamH. They also turn on Touchh, set the static Org.intro and
 * hide ja. Spamuj2 differs only in printing the spawn position.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class jaIntro : MonoBehaviour
{
    /// <summary>
    /// Read for the head flags, and given the spawned player's Transform and GameObject.
    /// </summary>
    public Org OrgS;
    public Transform Spawner;
    public GameObject Player;
    public GameObject Touchh;
    public TouchNew TouchNeww;
    /// <summary>
    /// Deactivated once a player has been spawned.
    /// </summary>
    public GameObject ja;
    public SmoothFollow kamH;
    /// <summary>
    /// Each head must be assigned, because every branch of WybrGlowy calls SetActive on all ten.
    /// </summary>
    public GameObject Glowa_stand;
    public GameObject Glowa_kot;
    public GameObject Glowa_afro;
    public GameObject Glowa_punk;
    public GameObject Glowa_zajac;
    public GameObject Glowa_6;
    public GameObject Glowa_7;
    public GameObject Glowa_8;
    public GameObject Glowa_9;
    public GameObject Glowa_10;
    public jaIntro() {}
    public virtual void Start()
    {
        WybrGlowy();
    }
    
    /// <summary>
    /// Flags are tested in a fixed order: Standard, Afro, Punk, Zajac, Kot, then 6 to 10. The first
    /// true one wins, so with Afro and Kot both set only the afro head shows. With none set,
    /// nothing is changed.
    /// </summary>
    public virtual void WybrGlowy()
    {
        bool a = true;
        
        // Comparing against the local true is the same as testing the flag directly.
        if (OrgS.Glowa_Standard == a)
        {
            Glowa_stand.SetActive(true);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
            Glowa_6.SetActive(false);
            Glowa_7.SetActive(false);
            Glowa_8.SetActive(false);
            Glowa_9.SetActive(false);
            Glowa_10.SetActive(false);
        }
        else if (OrgS.Glowa_Afro == a)
        {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(true);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
            Glowa_6.SetActive(false);
            Glowa_7.SetActive(false);
            Glowa_8.SetActive(false);
            Glowa_9.SetActive(false);
            Glowa_10.SetActive(false);
        }
        else if (OrgS.Glowa_Punk == a)
        {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(true);
            Glowa_zajac.SetActive(false);
            Glowa_6.SetActive(false);
            Glowa_7.SetActive(false);
            Glowa_8.SetActive(false);
            Glowa_9.SetActive(false);
            Glowa_10.SetActive(false);
        }
        else if (OrgS.Glowa_Zajac == a)
        {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(true);
            Glowa_6.SetActive(false);
            Glowa_7.SetActive(false);
            Glowa_8.SetActive(false);
            Glowa_9.SetActive(false);
            Glowa_10.SetActive(false);
        }
        else if (OrgS.Glowa_Kot == a)
        {
            // Kot is checked after Zajac even though its head comes second in the field list, so
            // it loses to Afro, Punk and Zajac.
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(true);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
            Glowa_6.SetActive(false);
            Glowa_7.SetActive(false);
            Glowa_8.SetActive(false);
            Glowa_9.SetActive(false);
            Glowa_10.SetActive(false);
        }
        else if (OrgS.Glowa_6 == a)
        {
            // Numbered heads 6 to 10 follow the named ones and have the lowest priority, in
            // ascending order.
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
            Glowa_6.SetActive(true);
            Glowa_7.SetActive(false);
            Glowa_8.SetActive(false);
            Glowa_9.SetActive(false);
            Glowa_10.SetActive(false);
        }
        else if (OrgS.Glowa_7 == a)
        {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
            Glowa_6.SetActive(false);
            Glowa_7.SetActive(true);
            Glowa_8.SetActive(false);
            Glowa_9.SetActive(false);
            Glowa_10.SetActive(false);
        }
        else if (OrgS.Glowa_8 == a)
        {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
            Glowa_6.SetActive(false);
            Glowa_7.SetActive(false);
            Glowa_8.SetActive(true);
            Glowa_9.SetActive(false);
            Glowa_10.SetActive(false);
        }
        else if (OrgS.Glowa_9 == a)
        {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
            Glowa_6.SetActive(false);
            Glowa_7.SetActive(false);
            Glowa_8.SetActive(false);
            Glowa_9.SetActive(true);
            Glowa_10.SetActive(false);
        }
        else if (OrgS.Glowa_10 == a)
        {
            Glowa_stand.SetActive(false);
            Glowa_kot.SetActive(false);
            Glowa_afro.SetActive(false);
            Glowa_punk.SetActive(false);
            Glowa_zajac.SetActive(false);
            Glowa_6.SetActive(false);
            Glowa_7.SetActive(false);
            Glowa_8.SetActive(false);
            Glowa_9.SetActive(false);
            Glowa_10.SetActive(true);
        }
    }
    
    public virtual void Update() {}
    public virtual void Spamuj()
    {
        // Org.intro is static, so it is set on the class, not just on OrgS.
        Org.intro = true;
        // The new instance takes Spawner's position and rotation. The Player prefab must carry a
        // You component, or TouchNeww is given null.
        GameObject a = (GameObject) UnityEngine.Object.Instantiate(Player, Spawner.position, Spawner.rotation);
        Touchh.SetActive(true);
        // OrgS, the touch handler and the camera follower are all given this same new instance.
        OrgS.PlayerInG = a.transform;
        OrgS.PlayerWgrze = a;
        TouchNeww.Player = (You) a.GetComponent(typeof(You));
        kamH.targetTrans = a.transform;
        ja.SetActive(false);
    }
    
    /// <summary>
    /// Same steps as Spamuj, so any change to the spawn sequence has to be made in both.
    /// </summary>
    public virtual void Spamuj2()
    {
        Org.intro = true;
        GameObject a = (GameObject) UnityEngine.Object.Instantiate(Player, Spawner.position, Spawner.rotation);
        Touchh.SetActive(true);
        OrgS.PlayerInG = a.transform;
        OrgS.PlayerWgrze = a;
        TouchNeww.Player = (You) a.GetComponent(typeof(You));
        kamH.targetTrans = a.transform;
        ja.SetActive(false);
        // Logs the word spamuje joined to the spawn position through the UnityScript runtime's
        // addition.
        global::UnityEngine.MonoBehaviour.print(RuntimeServices.op_Addition("spamuje", a.transform.position));
    }
    
    public virtual void Main() {}
}
