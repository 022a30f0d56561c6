using UnityEngine;
using System.Collections;

public class Ship : MonoBehaviour
{

		public float sy1;
		
		// Use this for initialization
		void  Start ()
		{
				sy1 = Random.Range (-4f, 4f);
	
				// Spawns just past the right edge (x 11) at a random height.
				transform.position = new Vector3 (11f, sy1, 1.0f);
				StartCoroutine (delete_ship ());
		}
	
		// Update is called once per frame
		void  Update ()
		{		
				// The ship moves left at 0.01 × 1500 = 15 units per second. Over its 3 s lifetime
				// it covers 45 units and crosses the whole screen.
				transform.Translate (new Vector3 (-0.01f, 0, 0) * Time.deltaTime * 1500);
	
		}
		IEnumerator delete_ship ()
		{		
				yield return new WaitForSeconds (3f);
				Destroy (gameObject);
	
	
		}
}
