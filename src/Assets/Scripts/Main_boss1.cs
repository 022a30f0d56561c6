/*
 * Rotates its object and fires periodically. Each volley plays a sound and spawns a fire prefab
 * and a randomly scaled debris prefab at the boss's x, y and z -5. It fires at most 30 volleys.
 */
using UnityEngine;

public class Main_boss1 : MonoBehaviour
{
	public float speedrotate;
	public float fire_timer;
	public float size;
	public int tresh_count;
	public Transform treshina_pref;
	public Transform boss_fire_pref;
	public AudioClip main_boss_fire;

	void Start () 
	{
		speedrotate = Random.Range(-1f, -5f);
		fire_timer = 10;
		tresh_count = 0;
	}

	void Update () 
	{
		if(fire_timer>0)
		{
		// 0.1 * deltaTime * 10 equals deltaTime, so the timer counts down in seconds and fires
		// about every 10 seconds.
		fire_timer = fire_timer - 0.1f*Time.deltaTime*10;
		}
		
		if(fire_timer<=0 && tresh_count<30)
		{
		tresh_count = tresh_count + 1;
		size = Random.Range(2.0f,4.0f);
		// The size is set on the prefab reference before Instantiate, so the new copy takes a
		// scale of 2 to 4.
		treshina_pref.transform.localScale = new Vector3(size, size, size);
		AudioSource.PlayClipAtPoint(main_boss_fire, transform.position);
		Vector3 myspawn = new Vector3 (transform.position.x, transform.position.y, -5); 
		Instantiate(boss_fire_pref, myspawn, Quaternion.identity);
		Instantiate(treshina_pref, myspawn, Quaternion.identity);
		fire_timer = 10;
        }
		
		transform.rotation *= Quaternion.Euler (Vector3.forward * speedrotate);
	}
}
