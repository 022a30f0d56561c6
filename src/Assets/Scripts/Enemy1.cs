/*
 * Spins its object about the z axis at a random rate picked once, from -5 to 5 degrees per frame.
 */
using UnityEngine;

public class Enemy1 : MonoBehaviour
{
	public float speedrotate;

	void Start () 
	{
		speedrotate = Random.Range(-5f, 5f);
	}

	void Update () 
	{
		transform.rotation *= Quaternion.Euler (Vector3.forward * speedrotate);
	}
}
