/*
 * Spawns extra ships for the current level. Start launches one coroutine per three levels, and
 * each waits a random 1 to 30 seconds before instantiating addship, so level 6 gives two ships.
 */
using UnityEngine;
using System.Collections;

public class Ship_clone : MonoBehaviour
{

		public GameObject addship;
		public float ds;

			// Use this for initialization
		void  Start ()
		{
			for(int i = 0; i < Main_camera_script.gllvl/3; i++){
				StartCoroutine (delay_ship ());				
				}				

		}
	
		// Update is called once per frame
		void  Update ()
		{
		
		
		}

		IEnumerator delay_ship ()
		{
						ds = Random.Range (1f, 30f);
						
						yield	return new WaitForSeconds(ds);						
						Instantiate (addship, new Vector3 (0, 0, 1), Quaternion.identity);
			
		}
}
