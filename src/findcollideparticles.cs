/*
 * Each late frame scans the legacy emitter's particles and spawns explosionObject at every
 * particle whose remaining energy exceeds burstEnergy. It then writes back only the other
 * particles, so the high-energy ones are removed.
 */
using UnityEngine;

[System.Serializable]
public class findcollideparticles : MonoBehaviour {
	public float burstEnergy = 10;
	
	public Transform explosionObject;
	
	void LateUpdate () {
		Particle[] p = particleEmitter.particles;
		
		int[] burstIndices = new int[p.Length];
		int burstCount = 0;
		int i;
		for (i=0;i < particleEmitter.particleCount;i++) {
			if (p[i].energy > burstEnergy) {
				p[i].color = Color.yellow;
				
				if (explosionObject) {
					Instantiate(explosionObject,p[i].position,Quaternion.identity);
					
				}
			} else {
				// Holds the indices of kept particles; only the first burstCount entries are
				// filled.
				burstIndices[burstCount++] = i;
				
			}
		}
		
		Particle[] burstParticles = new Particle[burstCount];
		 
		for (i=0;i<burstCount;i++) {
		burstParticles[i] = p[burstIndices[i]];
		}
		
		particleEmitter.particles = burstParticles;
		}
}
