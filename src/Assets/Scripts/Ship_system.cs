/*
 * Particle effect that destroys its object once its particle system has finished, while Fades
 * lowers the material alpha from 1 by 0.1 every 0.1 seconds.
 */
using UnityEngine;
using System.Collections;


public class Ship_system : MonoBehaviour {
	
	ParticleSystem ss;
	
	// Use this for initialization
	void Start () {
		ss = (ParticleSystem)GetComponent(typeof(ParticleSystem));
		StartCoroutine (Fades ());
	}
	
	// Update is called once per frame
	void Update () {
		if (ss && !ss.IsAlive()) {
			Destroy(gameObject);
		}
	}
	
	IEnumerator Fades ()
		{
			float f = 1.0f;
			while (f >= 0.0f) {
					Color c = renderer.material.color;
					c.a = f;
					renderer.material.color = c;
					yield return new WaitForSeconds (0.1f);
					f -= 0.1f;
			}
	}
	
	
}
