/*
 * Slides up 0.3 units per frame, not scaled by time, and destroys itself 0.5 seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class Laser_vert : MonoBehaviour
{

	void Start () 
	{
		StartCoroutine (time_out ());
	}

	void Update () 
	{
		transform.Translate (new Vector3 (0, 0.3f, 0));
	}

	IEnumerator time_out () 
	{
		yield return new WaitForSeconds (0.5f);	
		Destroy (gameObject);
	}
}
