/*
 * At the level's start, splits Main_camera_script.gllvl into shadows, bosses, main bosses and
 * plain meteors, spawning each after its own random 0.1 to 0.7 second delay.
 */
using UnityEngine;
using System.Collections;

public class Clone_meteor : MonoBehaviour {

	public GameObject addmeteor;
	public GameObject addboss;
	public GameObject addshadow;
	public GameObject addmain_boss;

	public static int sum_enemy;

	void Start () {

		// With gllvl 15: 3 shadows, 5 bosses, 0 main bosses and 7 meteors; sum_enemy is set at
		// once to 15, before any enemy has appeared.
		int s = Main_camera_script.gllvl/5;
		int b = Main_camera_script.gllvl/3;
		int m = Main_camera_script.gllvl/50;
		int y = Main_camera_script.gllvl - b - s - m;

		for(int i = 0; i < s; i++) StartCoroutine(delay_enemy(addshadow, transform.position));
		for(int i = 0; i < b; i++) StartCoroutine(delay_enemy(addboss, transform.position));
		for(int i = 0; i < m; i++) StartCoroutine(delay_enemy(addmain_boss, new Vector3(0,0,1)));
		for(int i = 0; i < y; i++) StartCoroutine(delay_enemy(addmeteor, transform.position));

		sum_enemy = y + b + s + m;
	}

	IEnumerator delay_enemy(GameObject enemy, Vector3 position){

		yield return new WaitForSeconds(Random.Range(0.1f,0.7f));

		Instantiate(enemy, position, Quaternion.identity);
	}
}
