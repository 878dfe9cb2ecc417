/*
 * Fades the particle start colour alpha from 1 to 0 as skala grows by timeM per second, then
 * destroys the object; with timeM 1 that takes one second.
 */
using UnityEngine;

[System.Serializable]
public class cartoonSmoke : MonoBehaviour {


	public ParticleSystem Parti;
    public float timeM;
    float skala;

    public cartoonSmoke()
    {
        timeM = 1;
    }

    // Use this for initialization
    public virtual void Start()
    {

    }

    // Update is called once per frame
    public virtual void Update()
    {
        Move();
    }

    public virtual void Move()
    {
        skala += timeM * Time.deltaTime;
        Color smokeColor = Parti.startColor;
        // Lerp clamps skala, so alpha stays at 0 once skala reaches 1.
        smokeColor.a = Mathf.Lerp(1, 0, skala);
        Parti.startColor = smokeColor;

        if (skala >= 1)
        {
            Destroy(gameObject);
        }
    }



}
