/*
 * Builds an in-game pause menu and handles clicks on it. Start spawns four buttons from prefabs,
 * and Update raycasts each left click from the main camera, matching the hit collider by its
 * "(Clone)" name. Closing or resuming destroys the menu objects, sets Time.timeScale back to 1 and
 * respawns the pause button.
 */
using UnityEngine;

public class Pause_menu : MonoBehaviour
{
		public Transform pause_close_pref; // Ссылка на Префаб	
		public Transform pause_pref; // Ссылка на Префаб	
		public Transform resume_pref; // Ссылка на Префаб
		public Transform records_pref; // Ссылка на Префаб		
		public Transform exit_pref; // Ссылка на Префаб
		
		// Use this for initialization
		void  Start ()
		{
				// All buttons sit at z -5, and the close button takes the same lower-right x and y
				// that the pause button uses.
				Instantiate (pause_close_pref, new Vector3 (7.5f, -4.3f, -5f), Quaternion.identity);
				Instantiate (resume_pref, new Vector3 (0, 2, -5), Quaternion.identity);	
				Instantiate (records_pref, new Vector3 (0, 0, -5), Quaternion.identity);
				Instantiate (exit_pref, new Vector3 (0, -2, -5), Quaternion.identity);
		}
	
		// Update is called once per frame
		void  Update ()
		{
				if (Input.GetMouseButtonDown (0)) {
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;
						if (Physics.Raycast (ray, out hit, 100)) {
								// Close and resume are handled the same way. The names must match
								// the instantiated prefab names plus Unity's "(Clone)" suffix, or
								// no branch fires.
								if (hit.collider.name == "Paused_close(Clone)") {
										Destroy (GameObject.Find ("Resume(Clone)"));
										Destroy (GameObject.Find ("Paused_close(Clone)"));
										Destroy (GameObject.Find ("Pause_menu(Clone)"));
										Destroy (GameObject.Find ("Records(Clone)"));
										Destroy (GameObject.Find ("Quit(Clone)"));
										Time.timeScale = 1;
										Instantiate (pause_pref, new Vector3 (7.5f, -4.3f, -3f), Quaternion.identity);
								}
								if (hit.collider.name == "Resume(Clone)") {
										Destroy (GameObject.Find ("Resume(Clone)"));
										Destroy (GameObject.Find ("Paused_close(Clone)"));
										Destroy (GameObject.Find ("Pause_menu(Clone)"));
										Destroy (GameObject.Find ("Records(Clone)"));
										Destroy (GameObject.Find ("Quit(Clone)"));
										Time.timeScale = 1;
										Instantiate (pause_pref, new Vector3 (7.5f, -4.3f, -3f), Quaternion.identity);	
								}
								if (hit.collider.name == "Records(Clone)") {
										// Time.timeScale is global and outlives the scene, so it
										// is reset to 1 before loading the records scene or
										// quitting.
										Time.timeScale = 1;
										Application.LoadLevel ("Records");
								}
								if (hit.collider.name == "Quit(Clone)") {
										Time.timeScale = 1;
										Application.Quit ();
								}
						}			
				}	
		}	
}
