/*
 * Draws a screen of four upgrade tiles whose unlocked or locked look depends on the total score
 * saved under "allscores". The four thresholds are 3000, 5000, 10000 and 15000 points. Clicking a
 * scene collider named "Return" goes back to the "Menu" scene. Font sizes scale with screen width
 * through the shared static resize factor.
 */
using UnityEngine;

public class Dosigeniya : MonoBehaviour
{
	public Transform zamed_active_pref;
	public Transform zamed_block_pref;
	public Transform horlazer_active_pref;
	public Transform horlazer_block_pref;
	public Transform krestlazer_active_pref;
	public Transform krestlazer_block_pref;
	public Texture Add_Clock_Texture;
	public Texture Add_Clock_Texture_block;
	public Texture Add_Horlazer_Texture;
	public Texture Add_Horlazer_Texture_block;
	public Texture Add_Krestlazer_Texture;
	public Texture Add_Krestlazer_Texture_block;
	public Texture Add_Bomb_Texture;
	public Texture Add_Bomb_Texture_block;
	/// <summary>
	/// Static, so its value is shared by every instance and is set again whenever one of them
	/// starts.
	/// </summary>
	public static float resize;
	public string add_clock = "add_clock";
	public string add_horlazer = "add_horlazer";
	public string add_krestlazer = "add_krestlazer";

	private RaycastHit hit_menu;	
	
	void Start () 
	{
		// Works out to width / 1000; for example, a 1280-pixel-wide screen gives 1.28, and a
		// 23-point font then becomes (int)29.44, which is 29.
		resize = Screen.width*100/100000f;
	}

	void Update () 
	{

	}

	void OnGUI ()
	{
		// Info1 styles the unlocked caption and Info2 the locked score requirement. Both are
		// rebuilt on every OnGUI call.
		GUIStyle Info1 = new GUIStyle();
		Info1.fontSize = (int) (23*resize);
		Info1.alignment = TextAnchor.MiddleCenter;
		Info1.normal.textColor = new Color(1.79f, 1.46f, 0.13f);
		GUIStyle Info2 = new GUIStyle();
		Info2.fontSize = (int) (23*resize);
		Info2.alignment = TextAnchor.MiddleCenter;
		Info2.normal.textColor = new Color(1.6f, 1.6f, 1.6f);

		// GetInt gives 0 when the key has never been saved, so a fresh install shows all four
		// tiles as locked. More than 2999 means 3000 or higher.
		if (PlayerPrefs.GetInt("allscores")>2999)
		{
		// Each tile is a square with side height/2*0.7272, and its left edge is shifted by half
		// that side. This centres the tile on x = width/7; the other tiles centre on width/2.62,
		// /1.62 and /1.17.
		GUI.DrawTexture(new Rect(Screen.width/7 - Screen.height/4*0.7272f, Screen.height/10, Screen.height/2*0.7272f, Screen.height/2*0.7272f), Add_Clock_Texture, ScaleMode.StretchToFill,true, 10);
		// A zero-width rect with MiddleCenter alignment centres the text on the tile's x.
		GUI.Label(new Rect(Screen.width/7, Screen.height/2 - Screen.height/15, 0, 75), "[ UNBLOCK ]", Info1);
		}
		else 
		{
		GUI.DrawTexture(new Rect(Screen.width/7 - Screen.height/4*0.7272f, Screen.height/10, Screen.height/2*0.7272f, Screen.height/2*0.7272f), Add_Clock_Texture_block, ScaleMode.StretchToFill,true, 10);
		GUI.Label(new Rect(Screen.width/7, Screen.height/2 - Screen.height/15, 0, 75), "[ 3000 scores ]", Info2);
		}

		if (PlayerPrefs.GetInt("allscores")>4999)
	    {
		GUI.DrawTexture(new Rect(Screen.width/2.62f - Screen.height/4*0.7272f, Screen.height/10, Screen.height/2*0.7272f, Screen.height/2*0.7272f), Add_Horlazer_Texture, ScaleMode.StretchToFill,true, 10);
		GUI.Label(new Rect(Screen.width/2.62f, Screen.height/2 - Screen.height/15, 0, 75), "[ UNBLOCK ]", Info1);				
		}
		else 
		{
		GUI.DrawTexture(new Rect(Screen.width/2.62f - Screen.height/4*0.7272f, Screen.height/10, Screen.height/2*0.7272f, Screen.height/2*0.7272f), Add_Horlazer_Texture_block, ScaleMode.StretchToFill,true, 10);
		GUI.Label(new Rect(Screen.width/2.62f, Screen.height/2 - Screen.height/15, 0, 75), "[ 5000 scores ]", Info2);				
		}

		if (PlayerPrefs.GetInt("allscores")>9999)
	    {
		GUI.DrawTexture(new Rect(Screen.width/1.62f - Screen.height/4*0.7272f, Screen.height/10, Screen.height/2*0.7272f, Screen.height/2*0.7272f), Add_Krestlazer_Texture, ScaleMode.StretchToFill,true, 10);
		GUI.Label(new Rect(Screen.width/1.62f, Screen.height/2 - Screen.height/15, 0, 75), "[ UNBLOCK ]", Info1);
		}
		else 
		{
		GUI.DrawTexture(new Rect(Screen.width/1.62f - Screen.height/4*0.7272f, Screen.height/10, Screen.height/2*0.7272f, Screen.height/2*0.7272f), Add_Krestlazer_Texture_block, ScaleMode.StretchToFill,true, 10);
		GUI.Label(new Rect(Screen.width/1.62f, Screen.height/2 - Screen.height/15, 0, 75), "[ 10000 scores ]", Info2);			
		}

		if (PlayerPrefs.GetInt("allscores")>14999)
	    {
		GUI.DrawTexture(new Rect(Screen.width/1.17f - Screen.height/4*0.7272f, Screen.height/10, Screen.height/2*0.7272f, Screen.height/2*0.7272f), Add_Bomb_Texture, ScaleMode.StretchToFill,true, 10);
		GUI.Label(new Rect(Screen.width/1.17f, Screen.height/2 - Screen.height/15, 0, 75), "[ UNBLOCK ]", Info1);
		}
		else 
		{
		GUI.DrawTexture(new Rect(Screen.width/1.17f - Screen.height/4*0.7272f, Screen.height/10, Screen.height/2*0.7272f, Screen.height/2*0.7272f), Add_Bomb_Texture_block, ScaleMode.StretchToFill,true, 10);
		GUI.Label(new Rect(Screen.width/1.17f, Screen.height/2 - Screen.height/15, 0, 75), "[ 15000 scores ]", Info2);
		}

		// Clicks are handled by a ray from the main camera against scene colliders within 100
		// units, not by GUI buttons. The hit collider's name picks the action.
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out hit_menu, 100))
			{ 
			
			if (hit_menu.collider.name == "Return")
			{
			Application.LoadLevel("Menu");
			}
			}
		}		
	}
}
