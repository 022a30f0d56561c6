/*
 * Spins a shadow at a fixed random rate of up to 5 degrees per frame either way, and makes its
 * alpha swing between 1 and -1.
 */
using UnityEngine;

public class Shadow : MonoBehaviour
{

	public float speedrotate;
	public float time_shadow;
	public float opa;
	public float f;
	public int d;

	// Use this for initialization
	void Start ()
	{
		speedrotate = Random.Range (-5f, 5f);
		f = 1f;
		d = 1;
	}

	// Update is called once per frame
	void Update ()
	{
		// A fresh factor of 0.1 to 10 each frame makes the fade speed jitter between 0.01 and 1
		// alpha per second. d holds the current direction: 1 fades down, 0 fades up.
		opa = Random.Range (0.1f, 10f);
		
		if (f <= 1.1 && f >= -1f && d == 1) {

			f = f - 0.1f * Time.deltaTime * opa; 		
			Color c = renderer.material.color;
			c.a = f;
			renderer.material.color = c;		
		}	
		if (f <= -1f) {
			d = 0;
		}	
		if (f > -1.08f && f < 1f && d == 0) {
			f = f + 0.1f * Time.deltaTime * opa; 		
			Color c = renderer.material.color;
			c.a = f;
			renderer.material.color = c;
		}
		if (f >= 1f) {
			d = 1;
		}		
		
		
		
		transform.rotation *= Quaternion.Euler (Vector3.forward * speedrotate);
	}
}
