using UnityEngine;

public class Red_meteors_systems : MonoBehaviour {
	
	ParticleSystem bs;
	
	// Use this for initialization
	void Start () {
		bs = (ParticleSystem)GetComponent(typeof(ParticleSystem));
	}
	
	// Update is called once per frame
	void Update () {
		// Removes the object once every particle has died. The null check covers a missing
		// ParticleSystem.
		if (bs && !bs.IsAlive())
		{
			Destroy(gameObject);
		}
	}
}
