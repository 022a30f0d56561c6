/*
 * Handles the losing screen. On Start it shows and caches an ad and resets the shared level,
 * speed, score, stop-time and miss counters. It draws a "YOU LOOSE!" label and reacts to clicks on
 * scene colliders by name.
 */
using UnityEngine;

public class Loose : MonoBehaviour 
{
	private RaycastHit hit_menu;	
	
	void Start () 
	{
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.ShowAd();
		AdBuddizBinding.CacheAds();
		// Puts the static game state back to its first-level values, so a new run begins fresh.
		Main_camera_script.gllvl = 1; 
		Enemy_sphere.glspeed = 1;
		Main_camera_script.glscore = 0;
		Main_camera_script.stop_time_on = 0;
		Main_camera_script.miss_count = 0;

	}

	void OnGUI ()
	{
		GUIStyle Bad1 = new GUIStyle();
		Bad1.fontSize = (int) (23*Main_camera_script.resize);
		Bad1.alignment = TextAnchor.MiddleCenter;
		Bad1.normal.textColor = Color.white;

		GUI.Label(new Rect(Screen.width/2, Screen.height/391, 0,Screen.height/4), "YOU LOOSE!", Bad1);
			
		// Raycasts from the main camera up to 100 units. "Start again" loads "trans", "Records"
		// loads "Records", and "Quit" exits the application.
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit_menu, 100))
			{ 
			if (hit_menu.collider.name == "Start again")
			{
			Application.LoadLevel("trans");
			}
			
			if (hit_menu.collider.name == "Records")
			{
			Application.LoadLevel("Records");
			}	

			if (hit_menu.collider.name == "Quit")
			{
			Application.Quit();
			}
		    }
		}		
	}
}
