/*
 * Sets this object's material texture once at Start from the current level in
 * Main_camera_script.gllvl. Below 15 gives fon1, 15–24 fon2, 25–34 fon3 and 35–54 fon4. Level 55
 * and above keeps the existing texture.
 */
using UnityEngine;

public class Fon_game : MonoBehaviour
{

	public Texture fon1_Texture;
	public Texture fon2_Texture;
	public Texture fon3_Texture;
	public Texture fon4_Texture;

	void Start () 
	{
		if(Main_camera_script.gllvl<15)
		{
			gameObject.renderer.material.mainTexture = fon1_Texture;
		}
		
		if(Main_camera_script.gllvl>=15 && Main_camera_script.gllvl<25)
		{
			gameObject.renderer.material.mainTexture = fon2_Texture;
		}
		
		if(Main_camera_script.gllvl>=25 && Main_camera_script.gllvl<35)
		{
			gameObject.renderer.material.mainTexture = fon3_Texture;
		}
		if(Main_camera_script.gllvl>=35 && Main_camera_script.gllvl<55)
		{
			gameObject.renderer.material.mainTexture = fon4_Texture;
		}
	}

	void Update () 
	{
		
	}
}
