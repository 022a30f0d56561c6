/*
 * Splits the enemy count Mission_Main_camera.gllvl_mission into spawns using integer division: one
 * shadow per 5, one boss per 3, one main boss per 50, and meteors for the rest. Each spawn is its
 * own coroutine that waits a random 0.1–0.7 s and then instantiates its prefab, so every enemy
 * appears within 0.7 s of Start.
 */
using UnityEngine;
using System.Collections;

public class Mission_Clone_meteor : MonoBehaviour {

	public GameObject addmeteor;
	public GameObject addboss;
	public GameObject addshadow;
	
	public GameObject addmain_boss;
	
	private int y;
	private int b;
	
	private int s;
	private int m;
	public float ds;
	
	
	public static int sum_enemy;
	
	// Use this for initialization
	void Start () {
		
		s = 0;
		while(s < Mission_Main_camera.gllvl_mission/5){
			StartCoroutine(delay_shadow());
			s++;
		}
		
		b = 0;
		while(b<Mission_Main_camera.gllvl_mission/3){
			StartCoroutine(delay_boss());
			b++;
			
		}
		
		m = 0;
		while(m<Mission_Main_camera.gllvl_mission/50){
			StartCoroutine(delay_main_boss());
			m++;
		}
		
		y=0;
		// The loop counters now hold the quotients. For example, 10 gives s=2, b=3, m=0, so this
		// loop runs 5 times.
		while(y<Mission_Main_camera.gllvl_mission - b - s - m){
		StartCoroutine(delay_meteor());
		
		
		
		y++;
		}
		
		// For a non-negative count this equals gllvl_mission. The field is static, so every
		// instance shares it.
		sum_enemy = y + b + s + m;
	
	}

	// Update is called once per frame
	void Update () {
	
		
	
	}
	
	IEnumerator delay_shadow(){
		
		// Every coroutine writes this shared field, but each one reads it before yielding, so the
		// waits do not interfere.
		ds = Random.Range(0.1f,0.7f);
		
		yield return new WaitForSeconds(ds);
		
			Instantiate(addshadow,
			this.gameObject.transform.position, // position to instantiate
			Quaternion.identity //rotate
		);	
		
	}
	
	IEnumerator delay_boss(){
		
		ds = Random.Range(0.1f,0.7f);
		
		yield return new WaitForSeconds(ds);
		
			Instantiate(addboss,
			this.gameObject.transform.position, // position to instantiate
			Quaternion.identity //rotate
		);	
		
	}
	
	IEnumerator delay_main_boss(){
		
		ds = Random.Range(0.1f,0.7f);
		
		yield return new WaitForSeconds(ds);
		
			// The main boss spawns at a fixed point rather than at this object's position.
			Instantiate(addmain_boss,
			new Vector3(0,0,1), // position to instantiate
			Quaternion.identity //rotate
		);	
		
	}
	
	IEnumerator delay_meteor(){
		
		ds = Random.Range(0.1f,0.7f);
		
		yield return new WaitForSeconds(ds);
		
			Instantiate(addmeteor,
			this.gameObject.transform.position, // position to instantiate
			Quaternion.identity //rotate
		);	
		
	}
}
