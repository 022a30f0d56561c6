/*
 * Plays its sound at spawn, slides left 0.3 units per frame, and destroys itself after 0.5
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class Laser_goriz : MonoBehaviour
{
	public AudioClip laser_boom;

	void Start () 
	{
		AudioSource.PlayClipAtPoint (laser_boom, transform.position);
		StartCoroutine(time_out());
	}

	void Update () 
	{
		// The step is per frame, not time-scaled.
		transform.Translate (new Vector3 (-0.3f, 0, 0));
	}

	IEnumerator time_out () 
	{
		yield return new WaitForSeconds (0.5f);	
		Destroy (gameObject);
	}
}
