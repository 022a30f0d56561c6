/*
 * Shows the saved best time and accuracy for each level in a touch-scrollable list. OnGUI reads
 * the PlayerPrefs keys "lvl"+n and "acc"+n for levels 1 to 100, drawing a text row and an accuracy
 * bar for each level with a positive time, and raycasts clicks to return to the menu. FixedUpdate
 * drives the scroll offset from touch drags and keeps it coasting after release.
 */
using UnityEngine;

public class Records : MonoBehaviour
{
		public int i;
		public int q;
		public int sec;
		public float msec;
		public float lvl1, lvl2, lvl3, lvl4, lvl5, lvl6, lvl7, lvl8, lvl9, lvl10;
		
		public Texture Stars_none_Texture;
		public Texture Stars_Texture;
		float Stars_mini_Width;
		float acc_mini_padding;

		public Vector2 scrollPos = Vector2.zero;
		public float vSbarValue;
				
		Vector2 _scrollPosition =  Vector2.zero;	
		public static float resize;
		Touch _myTouch;
		string _content;
		public float _factorDamping;
		bool _flag;
		float _firstYPos, _secondYPos;
		RaycastHit hit_menu;
		
	
		void  Start ()
		{
				// The scale factor is Screen.width / 1000, e.g. 1.28 on a 1280-pixel screen, which
				// gives a font size of 23 * 1.28, truncated to 29.
				resize = Screen.width * 100 / 100000f; 				
		}
		
		// Update is called once per frame
		void Update ()
		{
		}

		void  OnGUI ()
		{ 	
				GUIStyle Text_Style = new GUIStyle ();
				Text_Style.fontSize = (int)(23 * resize);
				Text_Style.normal.textColor = Color.white;
				q = 0;
				_scrollPosition = GUI.BeginScrollView (new Rect (10, 10, Screen.width - Screen.width/30, Screen.height), _scrollPosition, new Rect (0, 0, Screen.width/30, Screen.height * 8), GUIStyle.none, GUIStyle.none);
				// q counts only the shown levels, so rows stack without gaps where a level was
				// never finished.
				for (i = 1; i < 101; i++) {
						if (PlayerPrefs.GetFloat ("lvl" + i) > 0) {	
						q ++;			
						// The filled bar grows linearly with accuracy and equals the empty bar
						// (Screen.width / 5.6) at 100%. On a 1120-pixel screen, 50% gives 100 of
						// 200 pixels and a padding of 50 that centres it.
						Stars_mini_Width = (int)((Screen.width / 560f) * PlayerPrefs.GetFloat("acc"+i));
						acc_mini_padding = Screen.width / 5.6f - Stars_mini_Width; 
						acc_mini_padding = acc_mini_padding / 2;
					sec = (int)PlayerPrefs.GetFloat ("lvl" + i);
					// The stored time is split into whole seconds and rounded milliseconds, e.g.
					// 12.34 gives 12 s 340 ms.
					msec = Mathf.Round((PlayerPrefs.GetFloat ("lvl" + i) - sec) * 1000);
					GUI.Label (new Rect (Screen.width/20, Screen.height/2 - Screen.height/2.5f + q * Screen.height/8 , 160, 75), "LVL №" + i + ": " + sec + " s " + msec + " ms " + PlayerPrefs.GetFloat ("acc" + i) + "%", Text_Style);	

						GUI.DrawTexture (new Rect (Screen.width / 3f, Screen.height/2 - Screen.height/2.4f + q * Screen.height/8f, Screen.width / 5.6f, Screen.width / 28.68f), Stars_none_Texture, ScaleMode.ScaleAndCrop, true, 5.1F);
						GUI.DrawTexture(new Rect (Screen.width / 3f + acc_mini_padding, Screen.height/2 - Screen.height/2.4f + q * Screen.height/8f, Stars_mini_Width, Screen.width / 28.68f), Stars_Texture, ScaleMode.ScaleAndCrop, true, 5.1F);							

						}	
				}
				GUI.Label (new Rect (Screen.width/20, Screen.height/2 - Screen.height/2.5f + q * Screen.height/8 + 300, 160, 275), "", Text_Style);					
				GUI.EndScrollView();		
				
					if (Input.GetMouseButtonDown (0)) {
						Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
						if (Physics.Raycast (ray, out hit_menu, 100)) {
							if (hit_menu.collider.name == "Return") {
								Application.LoadLevel ("Menu");
							}	
						}
					}					
			
		}		
		void FixedUpdate ()
		{
				if (Input.touchCount > 0) {

						_myTouch = Input.GetTouch (0);

						if (_myTouch.phase == TouchPhase.Began || _myTouch.phase == TouchPhase.Moved) {

								_flag = false;
								_firstYPos = _scrollPosition.y;
								// _factorDamping also scales drag speed, and _firstYPos keeps the
								// offset from before the latest move.
								_scrollPosition.y += _myTouch.deltaPosition.y * _factorDamping;

						} else if (_myTouch.phase == TouchPhase.Ended) {

								_secondYPos = _scrollPosition.y;
							
								_flag = true;
						}
				} else if (Input.touchCount == 0 && _flag) {

						// After release, the list keeps moving in the last drag direction by
						// _factorDamping per step, and the value shrinks by 1 per second. At zero,
						// coasting stops and the value resets to 4.
						_factorDamping -= 1f * Time.deltaTime;
					
						if (_firstYPos < _secondYPos) {
								_scrollPosition.y += _factorDamping;
						} else {
								_scrollPosition.y -= _factorDamping;
						}

						if (_factorDamping <= 0f) {
								_flag = false;
								_factorDamping = 4f;
						}
				}
		}

}
