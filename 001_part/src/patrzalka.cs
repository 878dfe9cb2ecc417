/*
 * Every 0.1 seconds, casts a ray along the local X axis toward the side enemySkrypt is walking.
 * Whether it hits anything on the maska layers is written to both enemySkrypt.widzeCel and
 * klijduje.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class patrzalka : MonoBehaviour {
    public robotEnemy enemySkrypt;
    public LayerMask maska;

    private float dlugosc = 3f;
    public float kierunek;
    public bool klijduje;

 

    // Use this for initialization
    public virtual void Start() {
        puszczanieReja();
    }

    public virtual void puszczanieReja()
    {
        if (enemySkrypt.ideWprawo == true)
        {
            kierunek = dlugosc;
        }
        else
        {
            kierunek = -dlugosc;
        }
      
        // Only the sign of kierunek matters for the cast, because Raycast limits the distance to
        // dlugosc separately.
        Vector3 dir = transform.TransformDirection(new Vector3(kierunek, 0, 0));
        Debug.DrawRay(transform.position, dir, Color.green, 1f);

        if (Physics.Raycast(transform.position, dir, dlugosc, maska.value))
        {
            enemySkrypt.widzeCel = true;
            klijduje = true;

        }
        else
        {
            klijduje = false;
            enemySkrypt.widzeCel = false;
        }

        // Each check schedules the next one, so the loop runs until the GameObject is deactivated,
        // which stops the coroutine.
        StartCoroutine(poczkeajka());
    }

    public virtual IEnumerator poczkeajka()
    {
        yield return new WaitForSeconds(.1f);
        poczkeajka2();
    }
    public virtual void poczkeajka2()
    {
        puszczanieReja();
    }

    // Update is called once per frame
    public virtual void Update() {

    }
}
