/*
 * Multiplies the legacy ParticleEmitter's sizes and velocities by particleScale once in Start, so
 * later changes to particleScale have no effect. The default of 1 leaves the emitter unchanged.
 */
using UnityEngine;

public class ParticleScale : MonoBehaviour {
	public float particleScale;
	
	public ParticleScale() // Constructor
	{
		particleScale = 1;
	}
	void Start () {
		// With particleScale 2, both the minimum and maximum size double.
		particleEmitter.minSize = particleEmitter.minSize * particleScale;
		particleEmitter.maxSize = particleEmitter.maxSize * particleScale;
		particleEmitter.worldVelocity = particleEmitter.worldVelocity * particleScale;
		particleEmitter.localVelocity = particleEmitter.localVelocity * particleScale;
		particleEmitter.rndVelocity = particleEmitter.rndVelocity * particleScale;
		particleEmitter.angularVelocity = particleEmitter.angularVelocity * particleScale;
		particleEmitter.rndAngularVelocity = particleEmitter.rndAngularVelocity * particleScale;
	}
	
	void Update () {
	
	}
}
