/*
 * Multiplies the legacy ParticleEmitter's size range and all its velocity settings by
 * particleScale, so a single factor resizes the effect; with particleScale 2, a maxSize of 1
 * becomes 2.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ParticleScale : MonoBehaviour
{
    public float particleScale = 1;

    public virtual void Start()
    {
        // Each setting is read and written back on the same emitter. The scaling runs only in
        // Start, so later changes to particleScale have no effect.
        GetComponent<ParticleEmitter>().minSize = GetComponent<ParticleEmitter>().minSize * particleScale;
        GetComponent<ParticleEmitter>().maxSize = GetComponent<ParticleEmitter>().maxSize * particleScale;
        GetComponent<ParticleEmitter>().worldVelocity = GetComponent<ParticleEmitter>().worldVelocity * particleScale;
        GetComponent<ParticleEmitter>().localVelocity = GetComponent<ParticleEmitter>().localVelocity * particleScale;
        GetComponent<ParticleEmitter>().rndVelocity = GetComponent<ParticleEmitter>().rndVelocity * particleScale;
        GetComponent<ParticleEmitter>().angularVelocity = GetComponent<ParticleEmitter>().angularVelocity * particleScale;
        GetComponent<ParticleEmitter>().rndAngularVelocity = GetComponent<ParticleEmitter>().rndAngularVelocity * particleScale;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
