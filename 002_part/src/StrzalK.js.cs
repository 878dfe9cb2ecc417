/*
 * Fires and flies a projectile and handles this object being hit. Strzal shows Kulka at dok, plays
 * AStrzal and sets move; Update then moves transK every frame until its world x leaves -3 to 3. A
 * trigger from a layer-10 collider spawns bomba, deactivates this object and shows the next
 * HitBonus entry.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class StrzalK : MonoBehaviour
{
    public GameObject Kulka;

    public Transform transK;

    public Transform dok;

    public bool move;

    public float speed;

    public GameObject ASource;

    public AudioClip AStrzal;

    public GameObject bomba;

    public GameObject[] HitBonus;

    public StrzalK() : base()
    {
        this.speed = 2;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        bool a = true;
        if (this.move == a)
            this.Lec();
    }

    public virtual void Strzal()
    {
        this.Kulka.SetActive(true);
        this.Kulka.transform.position = this.dok.position;
        this.move = true;
        this.ASource.GetComponent<AudioSource>().clip = this.AStrzal;
        this.ASource.GetComponent<AudioSource>().pitch = 1F;
        this.ASource.GetComponent<AudioSource>().Play();
    }

    public virtual void Lec()
    {
        // The move is along negative local x at speed units per second, 2 by default.
        this.transK.Translate(-this.speed * Time.deltaTime, 0F, 0F);
        if (this.transK.position.x > 3)
        {
            this.move = false;
            this.Kulka.SetActive(false);
        }
        else if (this.transK.position.x < -3)
        {
            this.move = false;
            this.Kulka.SetActive(false);
        }
    }

    public virtual void Dostalem()
    {
        UnityEngine.Object.Instantiate(this.bomba, this.transform.position, this.transform.rotation);
        // WypuBonus runs after deactivation and still reads this transform's position.
        this.gameObject.SetActive(false);
        this.WypuBonus();
    }

    public virtual void WypuBonus()
    {
        // Cycles the shared index 0→1→2→0, so HitBonus needs at least three entries; a value of 2
        // wraps to 0.
        if (Org.hitBonusId <= 1)
            Org.hitBonusId++;
        else
            Org.hitBonusId = 0;
        Org.hiyPolic++;
        this.HitBonus[Org.hitBonusId].SetActive(true);
        this.HitBonus[Org.hitBonusId].SendMessage(
            "D",
            this.transform.position
            );
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 10)
            this.Dostalem();
    }
}
