/*
 * Plays a one-shot puff on a tk2d sprite. It grows from a tenth of its size, spins, drifts toward
 * a target colour and fades out, then deactivates itself. Awake must run first to record the
 * sprite's base scale and colour, and start must be true before Move is launched as a coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
[System.Serializable]
public class dymSkr : MonoBehaviour {
    Transform trans;
    public bool start;
    public bool blokada;
    float skala;
    tk2dSprite sprite;
    Vector3 mojaSkala;
    public Color myColor1;
    public Color myColorCel;
    public float predkosc = 1f;
    float wielkosc;
    float myRot;
    public float speedRot = 40;
    float spedo;
    public float spedAlpha = 3f;
    float alphaPrzej;
    public bool glow;
    public bool dym;
    public virtual void Awake()
    {
        trans = gameObject.transform;
        sprite = gameObject.GetComponent<tk2dSprite>();
        mojaSkala = sprite.scale;
        myColor1 = sprite.color;
    }
	// Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual IEnumerator Move()
    {
        while (start)
        {
            if (!blokada)
            {
                // Blocks this reset after the first pass, so the starting state is applied only
                // once per run.
                blokada = true;
                skala = 0;
                sprite.scale = mojaSkala / 10;
                sprite.color = myColor1;
                myRot = myRot + UnityEngine.Random.Range(0, 360);
                trans.locRotEulZ(myRot);
            }

            // With predkosc 1, skala reaches 1 after about one second, which ends the effect.
            skala = skala + predkosc * Time.deltaTime;
            alphaPrzej = Mathf.Lerp(myColor1.a, 0, skala);
            sprite.color = Color.Lerp(sprite.color, myColorCel, predkosc * spedAlpha * Time.deltaTime);

            // Overwrites the alpha from the colour lerp, so fading follows skala linearly rather
            // than the target colour.
            Color kolorAlpha = sprite.color;
            kolorAlpha.a = alphaPrzej;
            sprite.color = kolorAlpha;
            // The growth rate eases from predkosc at skala 0 to 0.001 at skala 1, so the sprite
            // slows as it nears full size.
            spedo = Mathf.Lerp(predkosc, 0.001F, skala);
            sprite.scale = Vector3.Slerp(sprite.scale, mojaSkala, spedo * Time.deltaTime);
            trans.locRotEulZ(trans.localEulerAngles.z + speedRot * Time.deltaTime);
            if (skala >= 1)
            {
                
                start = false;
                gameObject.SetActive(false);
            }

            if (glow)
            {
                trans.locPosZ(-0.12f);
            }
            else if (dym)
            {
                trans.locPosZ(-0.01f);
            }
            yield return null;
        }
    }
}
