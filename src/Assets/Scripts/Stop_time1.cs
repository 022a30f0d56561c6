/*
 * Time-slow power-up. On start it plays its sound, saves Enemy_sphere.glspeed into the static
 * Return_glspeed for Win to restore later, slows game time and fades its material out.
 */
using UnityEngine;
using System.Collections;

public class Stop_time1 : MonoBehaviour
{
		public static float Return_glspeed;
		public AudioClip stop_time_sound;

			// Use this for initialization
		void  Start ()
		{
				AudioSource.PlayClipAtPoint(stop_time_sound, transform.position);
				
				Return_glspeed = Enemy_sphere.glspeed;
				StartCoroutine (time_out ());
				StartCoroutine (Fade ());
		}
		
		// Update is called once per frame
		void  Update ()
		{
		
				transform.Translate (new Vector3 (0, 0.01f, 0));
		
		
		
		}
	
		IEnumerator time_out ()
		{				
				yield return new WaitForSeconds (0.0f);
				Time.timeScale = 0.3f;
				Debug.Log ("SKOROST YMENSHENA DO 0.5");				
				// WaitForSeconds counts scaled time, so at a scale of 0.3 these 2 seconds last
				// about 6.7 real seconds.
				yield return new WaitForSeconds (2.0f);    
	       		Time.timeScale = 1f;
	        	Debug.Log ("SKOROST YVELICHENA DO" + Return_glspeed);    
				Destroy (gameObject);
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
