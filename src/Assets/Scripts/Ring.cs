/*
 * Expanding ring effect. Each frame it grows by 0.1 in x and y, and its alpha drops by 0.1 every
 * 0.1 s, but it is destroyed about 0.2 s after start, so only the first fade steps show.
 */
using UnityEngine;
using System.Collections;

public class Ring : MonoBehaviour
{

		public Color color;

			// Use this for initialization
		void  Start ()
		{
				StartCoroutine (time_out ());
				StartCoroutine (Fade ());		

		}
	
		// Update is called once per frame
		void  Update ()
		{
				transform.localScale += new Vector3 (0.1f, 0.1f, 0);
		
		
		}
	
		IEnumerator time_out ()
		{
				yield return new WaitForSeconds (0.1f);
				Destroy (gameObject, 0.1f);
		}
		
		IEnumerator Fade ()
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
