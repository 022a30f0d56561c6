/*
 * Moves a shadow sphere with a random velocity, scaled by Enemy_sphere.glspeed, inside the box x
 * ±8, y ±4.5, bouncing off its edges.
 */
using UnityEngine;

public class Shadow_sphere : MonoBehaviour
{

		public float ex1;
		public float ey1;
		Vector3 newPosition;
		
		// Use this for initialization
		void  Start ()
		{
				ex1 = Random.Range (-0.1f * Enemy_sphere.glspeed * 2, 0.1f * Enemy_sphere.glspeed * 2);
				ey1 = Random.Range (-0.1f * Enemy_sphere.glspeed * 2, 0.1f * Enemy_sphere.glspeed * 2);
		}
	
		// Update is called once per frame
		void  Update ()
		{
				// Passing an edge picks a new speed on that axis pointing back inside, and the
				// clamp below pins the position to the edge until it moves away.
				if (transform.position.x < -8.0f) {		
						ex1 = Random.Range (0.01f * Enemy_sphere.glspeed * 2, 0.1f * Enemy_sphere.glspeed * 2);
				}
				if (transform.position.x > 8.0f) {			
						ex1 = Random.Range (-0.01f * Enemy_sphere.glspeed * 2, -0.1f * Enemy_sphere.glspeed * 2);
				}	
				if (transform.position.y < -4.5f) {			
						ey1 = Random.Range (0.01f * Enemy_sphere.glspeed * 2, 0.1f * Enemy_sphere.glspeed * 2);
				}
				if (transform.position.y > 4.5f) {			
						ey1 = Random.Range (-0.01f * Enemy_sphere.glspeed * 2, -0.1f * Enemy_sphere.glspeed * 2);
				}		
				transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -8, 8), Mathf.Clamp (transform.position.y, -4.5f, 4.5f), transform.position.z);
		
				// Multiplying by 100 turns the per-frame values into units per second: with
				// glspeed 1, each axis moves at up to 20 units per second.
				transform.Translate (new Vector3 (ex1, ey1, 0) * Time.deltaTime * 100);
		}		
	
}
