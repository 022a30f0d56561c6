/*
 * Win screen shown after a level. Start computes accuracy and the rounded level time, advances
 * Main_camera_script.gllvl, shows an ad on some levels and resets power-up state. Update saves a
 * new best accuracy, time and total score to PlayerPrefs. OnGUI draws the results with an accuracy
 * bar and handles the Next level and Quit buttons, or past level 50 shows a final congratulations
 * screen that restarts from level 1.
 */
using UnityEngine;

public class Win : MonoBehaviour
{

		public string lvlnumber;
		public string accnumber;
		public string allscores = "allscores";		
		public float okrugl_cel;
		public float okrugl_cel1;
		public float okrugl_cel2;
		public float okrugl;
		public string new_rec;
		public int sec;
		public float msec;
		public float accuracy;
		public int sum_action;
		public Texture Stars_none_Texture;
		public Texture Stars_Texture;
		float StarsWidth;
		float acc_padding;
		
		public Texture Win_All_Texture;
		public AudioClip add_music;
		RaycastHit hit_menu;
		public Texture start_ag_Texture;
		

		// Use this for initialization
		void  Start ()
		{
				Time.timeScale = 1f;						
				
				// Accuracy is gllvl divided by gllvl plus misses, as a whole percent: level 3 with
				// 1 miss gives 3 / 4 = 0.75, stored as 75.
				sum_action = Main_camera_script.gllvl + Main_camera_script.miss_count;
		
				accuracy = (float)Main_camera_script.gllvl / sum_action;	
		
				accuracy = (int)(accuracy * 100);		
				
				// The level time is truncated to two decimals, e.g. 12.3456 s becomes 12.34.
				okrugl = (int)(Main_camera_script.time_lvl * 100) / 100f;
				
				// Record keys use the level just won, so they are built before gllvl is
				// incremented.
				lvlnumber = "lvl" + Main_camera_script.gllvl;
				accnumber =	"acc" + Main_camera_script.gllvl;
				
				Main_camera_script.gllvl++;
				
				// After the increment, an ad is shown and the next one cached when the new level
				// is 2, or a multiple of 3 from 3 to 48.
				if (Main_camera_script.gllvl == 2 || Main_camera_script.gllvl == 3 || Main_camera_script.gllvl == 6 || Main_camera_script.gllvl == 9 || Main_camera_script.gllvl == 12 || Main_camera_script.gllvl == 15 || Main_camera_script.gllvl == 18 || Main_camera_script.gllvl == 21 || Main_camera_script.gllvl == 24 || Main_camera_script.gllvl == 27 || Main_camera_script.gllvl == 30 || Main_camera_script.gllvl == 33 || Main_camera_script.gllvl == 36 || Main_camera_script.gllvl == 39 || Main_camera_script.gllvl == 42 || Main_camera_script.gllvl == 45 || Main_camera_script.gllvl == 48) {
					
					AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
					AdBuddizBinding.ShowAd();
		  			AdBuddizBinding.CacheAds();	
				}
		
				
				// If a time-slow power-up saved the enemy speed, it is restored here and the saved
				// value cleared. Enemies then get 0.01 faster for every level won.
				if (Stop_time1.Return_glspeed > 0) {
						Enemy_sphere.glspeed = Stop_time1.Return_glspeed;
						Stop_time1.Return_glspeed = 0;
				}
				Enemy_sphere.glspeed += 0.01f;
				Main_camera_script.stop_time_on = 0;
				Main_camera_script.bomb_on = 0;
				Main_camera_script.laser_on = 0;
				Main_camera_script.laser2_on = 0;
				sec = (int)okrugl;
				msec = Mathf.Round((okrugl - sec) * 1000);
				Main_camera_script.miss_count = 0;
		}
	
		// Update is called once per frame
		void  Update ()
		{			
				// A stored value of 0 counts as no record. A higher accuracy or a lower time
				// replaces it and adds "(RECORD)" to the labels.
				if (accuracy > PlayerPrefs.GetFloat(accnumber) || PlayerPrefs.GetFloat(accnumber) == 0) {									
						PlayerPrefs.SetFloat(accnumber, accuracy);
						PlayerPrefs.Save ();
						new_rec = "(RECORD)";
				}
				if (okrugl < PlayerPrefs.GetFloat(lvlnumber) || PlayerPrefs.GetFloat(lvlnumber) == 0) {				

						PlayerPrefs.SetFloat(lvlnumber, okrugl);
						PlayerPrefs.Save ();	
						new_rec = "(RECORD)";
				}	
				if (Main_camera_script.glscore > PlayerPrefs.GetInt(allscores) || PlayerPrefs.GetInt(allscores) == 0) {				
						PlayerPrefs.SetInt(allscores, Main_camera_script.glscore);
						PlayerPrefs.Save ();	
				}
					
		
		}
		
		void  OnGUI ()
		{
				// gllvl already holds the next level, so the final screen appears only after level
				// 50 is won.
				if (Main_camera_script.gllvl <= 50) {
				
				GUIStyle Text_Style = new GUIStyle ();
				Text_Style.fontSize = (int)(23 * Main_camera_script.resize);
				Text_Style.alignment = TextAnchor.MiddleCenter;
				Text_Style.normal.textColor = Color.white;

				// The filled bar is the accuracy percent of the empty bar (Screen.width / 4.2) and
				// is padded to stay centred: on an 840-pixel screen, 50% gives 100 of 200 pixels,
				// with 50 on each side.
				StarsWidth = (int)((Screen.width / 420f) * accuracy);
				acc_padding = Screen.width / 4.2f - StarsWidth; 
				acc_padding = acc_padding / 2;
						
				GUI.Label (new Rect (Screen.width / 2, Screen.height / 70 , 0, 75), "ACCURACY: " + accuracy + "%" + new_rec, Text_Style);
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 8.4f, Screen.height / 8.3f, Screen.width / 4.2f, Screen.width / 21.51f), Stars_none_Texture, ScaleMode.ScaleAndCrop, true, 5.1F);				
				GUI.DrawTexture (new Rect (Screen.width / 2 - Screen.width / 8.4f + acc_padding, Screen.height / 8.3f, StarsWidth, Screen.width / 21.51f), Stars_Texture, ScaleMode.ScaleAndCrop, true, 5.1F);				
						
				GUI.Label (new Rect (Screen.width / 2, Screen.height / 5f , 0, 75), "LEVEL TIME: " + sec + " s " + msec + " ms " + new_rec, Text_Style);
				GUI.Label (new Rect (Screen.width / 2, Screen.height / 3.6f, 0, 75), "YOU WIN ! Score: " + Main_camera_script.glscore, Text_Style);
				GUI.Label (new Rect (Screen.width / 2, Screen.height / 2.7f, 0, 75), "Next level №" + Main_camera_script.gllvl, Text_Style);
						
				if (Input.GetMouseButtonDown (0)) {
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (ray, out hit_menu, 100)) {
								if (hit_menu.collider.name == "Next level") {
										Application.LoadLevel ("trans");
								}		
								if (hit_menu.collider.name == "Quit") {
										Application.Quit ();
								}
						}
				}
		} else if(Main_camera_script.gllvl > 50){
				if (Time.timeScale > 0f) {// once: the music and the texture, then time stops
				GameObject.Find("Next level").renderer.material.mainTexture = start_ag_Texture;
				AudioSource.PlayClipAtPoint(add_music, transform.position);
				Time.timeScale = 0f;
				}
				GUIStyle Text_Style = new GUIStyle ();
				Text_Style.fontSize = (int)(23 * Main_camera_script.resize);
				Text_Style.alignment = TextAnchor.MiddleCenter;
				Text_Style.normal.textColor = Color.white;
				GUI.DrawTexture (new Rect(Screen.width / 2 - (Screen.height / 4 * 0.7272f), Screen.height / 15, Screen.height / 2 * 0.7272f, Screen.height / 2 * 0.7272f), Win_All_Texture, ScaleMode.StretchToFill, true, 10.0f);
				GUI.Label (new Rect (Screen.width / 2, Screen.height/2 - Screen.height/8, 0, 75), "CONGRATULATIONS !!!", Text_Style);
				GUI.Label (new Rect (Screen.width / 2, Screen.height/2.35f, 0, 75), "YOU WIN THE GAME", Text_Style);

				if (Input.GetMouseButtonDown (0)) {
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (ray, out hit_menu, 100)) {
								if (hit_menu.collider.name == "Next level") {										
								
										// Restarting resets the level to 1 and unfreezes time
										// before loading the trans scene.
										Main_camera_script.gllvl = 1;
										Time.timeScale = 1f;
										Application.LoadLevel ("trans");
								}		
								if (hit_menu.collider.name == "Quit") {
										Application.Quit ();
								}
							
						}
				}
				
		}

		}
}
