/*
 * Runs one level of a tap-to-destroy game. Each frame, Update casts a ray from the mouse or touch
 * position and acts on the name of the object it hits: enemies are destroyed for points, misses
 * cost points, and pickups such as pause, bomb and lasers are triggered. Score lives in the static
 * score field; Start seeds it from glscore, and the time_out coroutine copies it back to glscore
 * before the win scene loads. Kills are counted in lvl_enemy against Clone_meteor.sum_enemy to end
 * the level, and they also feed combo_count, which the time_combo coroutine turns into a bonus two
 * seconds later. Passing score milestones stores permanent unlocks in PlayerPrefs, and OnGUI draws
 * the score, the level time and a progress bar toward the next unlock.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Effects and sounds use this object's rotation and position, and the laser sweeps use its right
/// and up axes, so the results depend on which object the script is attached to.
/// </summary>
public class Main_camera_script : MonoBehaviour {

	/// <summary>
	/// Current score, static so other scripts can read it. Falling to -100 or lower loads the
	/// losing scene.
	/// </summary>
	public static int score;
	/// <summary>
	/// Score carried between scenes. It is copied into score on Start and written back from score
	/// just before the win scene loads.
	/// </summary>
	public static int glscore;
	public int i;
	public int w;
	/// <summary>
	/// Kills this level. Reaching Clone_meteor.sum_enemy starts the win countdown, and the main
	/// boss can only be damaged at exactly one kill short of that total.
	/// </summary>
	public int lvl_enemy;
	/// <summary>
	/// Set to 1 once the win countdown starts, so Update does not start time_out again on every
	/// later frame.
	/// </summary>
	int time_out_on;
	/// <summary>
	/// Points for one kill; every kill branch sets it to 20 before adding it.
	/// </summary>
	int plusScore;
	/// <summary>
	/// World point of the last tap with z fixed at 0.3. Ship debris uses it, and so do the combo
	/// popups spawned by time_combo.
	/// </summary>
	public Vector3 miss;
	public float missx, missy;
	/// <summary>
	/// Counts taps on the plane, black holes and ships; this script only increments it.
	/// </summary>
	public static int miss_count;

	/// <summary>
	/// Subtracted from score when the background plane is tapped.
	/// </summary>
	int increaseScore = 60;
	/// <summary>
	/// Bonuses for combos of 3, 4, 5 and 6 kills. A miss pays only for a count of exactly 3 to 6,
	/// while time_combo pays the 6 bonus for any count of 6 or more.
	/// </summary>
	int combo3_score = 60;
	int combo4_score = 80;
	int combo5_score = 100;
	int combo6_score = 120;
	/// <summary>
	/// Kills since the last combo payout or reset. Each kill adds one, and time_combo or a miss
	/// sets it back to 0.
	/// </summary>
	public int combo_count;

	public static int gllvl=1;
	/// <summary>
	/// GUI font scale, computed as Screen.width*100/100000f. A screen 1000 px wide gives 1.0 and
	/// one 1920 px wide gives 1.92.
	/// </summary>
	public static float resize;
	/// <summary>
	/// Damaging hits landed on the main boss. When it reaches 10, the next hit destroys the boss
	/// and resets this to 0.
	/// </summary>
	public int main_boss_damage;

	/// <summary>
	/// Prefabs instantiated by this script: score popups, pickup drops, laser beams, the pause
	/// menu, combo popups, ship debris, the unlock notice add_guns_pref, and block_pref, which
	/// appears when the main boss is tapped too early.
	/// </summary>
	public Transform plus20_pref;	
	public Transform minus60_pref;
	public Transform minus100_pref;
	public Transform stop_time_pref;
	public Transform stop_time1_pref;
	public Transform pause_menu_pref;
	public Transform pause_pref;
	public Transform bomb_pref;
	public Transform bomb1_pref;
	public Transform ship_pref;
	public Transform laser_pref;
	public Transform laser2_pref;
	public Transform laser_goriz_pref;
	public Transform laser_vert_pref;
	public Transform combo3_pref;
	public Transform combo4_pref;
	public Transform combo5_pref;
	public Transform combo6_pref;	
	public Transform block_pref;
	public Transform add_guns_pref;

	/// <summary>
	/// PlayerPrefs keys for the four milestone unlocks. Each holds 0 until Update sets it to 1 when
	/// score passes 3000, 5000, 10000 and 15000 respectively.
	/// </summary>
	public string add_clock = "add_clock";
	public string add_horlazer = "add_horlazer";
	public string add_krestlazer = "add_krestlazer";
	public string add_bomb = "add_bomb";

	/// <summary>
	/// Roll from Random.Range(1, 15), an integer from 1 to 14 because the upper bound is exclusive.
	/// The values 7, 8, 9 and 10 each give a 1 in 14 chance of dropping stop_time_pref, bomb_pref,
	/// laser_pref or laser2_pref.
	/// </summary>
	public int random_stop_time;
	/// <summary>
	/// Flags that block a second drop of the same pickup while they hold 1. This script only ever
	/// sets them; it never clears them.
	/// </summary>
	public static int stop_time_on;
	public static int bomb_on;
	public static int laser_on;
	public static int laser2_on;
	/// <summary>
	/// Seconds elapsed this level, summed from the scaled Time.deltaTime, so it stops while
	/// Time.timeScale is 0. OnGUI shows it as the level time.
	/// </summary>
	public float timer_top;
	/// <summary>
	/// Level time of the most recent kill, kept static so other code can read it.
	/// </summary>
	public static float time_lvl;
	public int pause;

	/// <summary>
	/// Result of the tap raycast, kept in a field so every branch of Update can read it.
	/// </summary>
	RaycastHit hit;
	RaycastHit las;
	/// <summary>
	/// Particle prefabs spawned at kill and miss points and chosen per target. ms, bs and ss go
	/// with Enemy, Boss_enemy and Shadow_enemy; mbs, mbrs and mbbs go with the main boss.
	/// </summary>
	public ParticleSystem ms;
	public ParticleSystem bs;
	public ParticleSystem rs;
	public ParticleSystem mbs;
	public ParticleSystem mbrs;
	public ParticleSystem mbbs;
	public ParticleSystem ss;
	public ParticleSystem rss;
	public ParticleSystem rrs;
	public ParticleSystem mrs;
	public ParticleSystem bbs;
	public ParticleSystem ship_ring_pref;
	public ParticleSystem ship_part_pref;

	/// <summary>
	/// Textures for the unlock progress bar. BlackTexture is the full-width background and
	/// ScoresTexture the filled part; the other four are the icon of the next unlock.
	/// </summary>
	public Texture ScoresTexture;
	public Texture BlackTexture;
	public Texture ClockTexture;
	public Texture LaserHorTexture;
	public Texture LaserKrestTexture;
	public Texture BombTexture;
	/// <summary>
	/// Filled width of the progress bar in pixels, recomputed on every OnGUI call.
	/// </summary>
	float ScoresWidth;
	
	/// <summary>
	/// Clips played with AudioSource.PlayClipAtPoint at this object's position.
	/// </summary>
	public AudioClip meteor_tresk;
	public AudioClip miss_sound;
	public AudioClip main_boss_boom;
	public AudioClip black_hole_sound;
	public AudioClip combo_sound;

	/// <summary>
	/// Runs when the scene loads. It seeds the level score from glscore, computes the GUI scale and
	/// starts the main boss undamaged.
	/// </summary>
	void Start () {

		score = glscore;		
		resize = Screen.width*100/100000f;
		main_boss_damage = 0;
	}
	
	void Update () {

		// Each milestone check runs every frame, but the key flips to 1 and is saved at once, so
		// the notice is not spawned again while the key stays 1. The four checks are independent,
		// so a score that jumps past two thresholds in one frame triggers both.
		if (score > 2999 && PlayerPrefs.GetInt (add_clock) == 0)
		{
			PlayerPrefs.SetInt (add_clock, 1);
			PlayerPrefs.Save();
			Instantiate (add_guns_pref, new Vector3 (0 , 0 , -4), Quaternion.identity);
		}

        if (score > 4999 && PlayerPrefs.GetInt (add_horlazer) == 0)
        {
			PlayerPrefs.SetInt (add_horlazer, 1);
			PlayerPrefs.Save();
			Instantiate (add_guns_pref, new Vector3 (0 , 0 , -4), Quaternion.identity);
        }

        if (score > 9999 && PlayerPrefs.GetInt (add_krestlazer) == 0)
        {
			PlayerPrefs.SetInt (add_krestlazer, 1);
			PlayerPrefs.Save();
			Instantiate (add_guns_pref, new Vector3 (0 , 0 , -4), Quaternion.identity);
        }				

        if (score > 14999 && PlayerPrefs.GetInt (add_bomb) == 0)
        {
			PlayerPrefs.SetInt (add_bomb, 1);
			PlayerPrefs.Save();
			Instantiate (add_guns_pref, new Vector3 (0 , 0 , -4), Quaternion.identity);
        }				

		// Accumulated before input is handled, so a kill this frame records the updated time in
		// time_lvl.
		timer_top += Time.deltaTime;

		// Handles only a press of the primary button that starts this frame, with one ray per
		// press.
		if (Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

			Debug.DrawRay(ray.origin,ray.direction*10,Color.yellow);
			// The x and y of the ray origin serve as the tap's world position for the popups and
			// drops spawned below.
			missx = ray.origin.x;
			missy = ray.origin.y;
			miss = new Vector3 (missx ,missy, 0.3f);
			// Only the nearest collider within 100 units is handled. The branches below compare
			// its object name, and because the names differ, at most one branch runs.
			if (Physics.Raycast(ray,out hit, 100.0f)) 
			{
				// Plain enemy: one tap kills it for 20 points.
				if(hit.collider.name == "Enemy(Clone)")
				{
					Instantiate(ms, hit.transform.position, transform.rotation);
					Instantiate(rs, hit.transform.position, transform.rotation);
					lvl_enemy++;
					plusScore = 20;
					score += plusScore;
					// Destroy takes effect at the end of the frame, so hit.transform.position is
					// still valid on the next line.
					Destroy(hit.transform.gameObject);
					Vector3 plus_point = hit.transform.position;
					Instantiate (plus20_pref, plus_point, Quaternion.identity);
					// Each kill raises the combo and, further down, starts its own two-second
					// time_combo check.
					combo_count ++;
	
					random_stop_time = Random.Range(1, 15);

					// Drops are gated by the stored allscores value rather than the current score.
					// They are skipped while the matching flag is already 1.
					if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
					{
						Instantiate (stop_time_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
						stop_time_on = 1;
					}
					if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
					{					
						Instantiate (bomb_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
						bomb_on = 1;
					}
					if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
					{
						Instantiate (laser_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
						laser_on = 1;
					}
					if(random_stop_time==10 && laser2_on!=1 && PlayerPrefs.GetInt("allscores")>9999)
					{
						Instantiate (laser2_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
						laser2_on = 1;
					}					
					StartCoroutine(time_combo());
					time_lvl = timer_top;
				}

				// Two-stage enemy. While it still has a child named Boss1, a tap removes that
				// child and turns on Boss1_tres, adding to the combo but not to score or kills. A
				// later tap kills it like a plain enemy.
				if(hit.collider.name == "Boss_enemy(Clone)")
				{
					if(hit.transform.Find("Boss1")!=null)
					{
						Destroy(hit.transform.Find("Boss1").gameObject);
						hit.transform.Find("Boss1_tres").active = true;
						combo_count ++;
						AudioSource.PlayClipAtPoint(meteor_tresk, transform.position);
					}
					else
					{
						Instantiate(bs, hit.transform.position, transform.rotation);
						Instantiate(rrs, hit.transform.position, transform.rotation);
						Destroy(hit.transform.gameObject);
						lvl_enemy++;
						plusScore = 20;
						score += plusScore;
						Vector3 plus_point = hit.transform.position;
						Instantiate (plus20_pref, plus_point, Quaternion.identity);
						combo_count ++;

						random_stop_time = Random.Range(1, 15);
						if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
						{
							Instantiate (stop_time_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
							stop_time_on = 1;
						}
						
						if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
						{						
							Instantiate (bomb_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
							bomb_on = 1;
						}
						if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
						{						
							Instantiate (laser_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
							laser_on = 1;
						}
						if(random_stop_time==10 && laser2_on!=1 && PlayerPrefs.GetInt("allscores")>9999)
						{						
							Instantiate (laser2_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
							laser2_on = 1;
						}						
					}
					// Runs for both stages, so the cracking tap also starts a combo check.
					StartCoroutine(time_combo());
					time_lvl = timer_top;
				}

				// Main boss: it can only be hurt when lvl_enemy is exactly one short of
				// Clone_meteor.sum_enemy, that is, when it is the last enemy left. Tapping it
				// earlier spawns block_pref and changes no score.
				if(hit.collider.name == "Main_boss_enemy(Clone)")
				{
					// Checked before the damage branch, so the boss takes 11 taps. Taps 1 to 10
					// raise the count from 0 to 10 for 20 points each, and tap 11 destroys it for
					// 20 more. That kill brings lvl_enemy up to the total, which starts the win
					// countdown.
					if(main_boss_damage == 10)	 
					{
						Destroy(hit.transform.gameObject);
						AudioSource.PlayClipAtPoint(main_boss_boom, transform.position);
						combo_count ++;
						lvl_enemy++;
						plusScore = 20;
						score += plusScore;
						main_boss_damage = 0;
						Instantiate(mbrs, hit.transform.position, transform.rotation);
						Instantiate(mbbs, hit.transform.position, transform.rotation);
						
					}
					else if(lvl_enemy == Clone_meteor.sum_enemy-1)
					{
						main_boss_damage = main_boss_damage +1;
						Instantiate(mbs, hit.transform.position, transform.rotation);
						combo_count ++;
						plusScore = 20;
						score += plusScore;
						StartCoroutine(time_combo());
						time_lvl = timer_top;
					}
					else
					{
						Instantiate (block_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
					}
				}

				// Shadow enemy: handled like a plain enemy but with its own particle effects.
				if(hit.collider.name == "Shadow_enemy(Clone)")
				{
					Instantiate(ss, hit.transform.position, transform.rotation);
					Instantiate(rss, hit.transform.position, transform.rotation);
					lvl_enemy++;
					plusScore = 20;
					score += plusScore;
					Destroy(hit.transform.gameObject);
					Vector3 plus_point = hit.transform.position;
					Instantiate (plus20_pref, plus_point, Quaternion.identity);
					combo_count ++;
					
					random_stop_time = Random.Range(1, 15);

					if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
					{
						Instantiate (stop_time_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
						stop_time_on = 1;
					}
					if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
					{						
						Instantiate (bomb_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
						bomb_on = 1;
					}
					if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
					{						
						Instantiate (laser_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
						laser_on = 1;
					}
					if(random_stop_time==10 && laser2_on!=1 && PlayerPrefs.GetInt("allscores")>9999)
					{						
						Instantiate (laser2_pref, new Vector3 (missx, missy, -3), Quaternion.identity);
						laser2_on = 1;
					}					
					StartCoroutine(time_combo());
					time_lvl = timer_top;
				}

				// Tapping the stop-time pickup removes it and spawns stop_time1_pref at the tap
				// point with z 2.
				if(hit.collider.name == "Stop_t(Clone)")
				{
					Destroy(hit.transform.gameObject);
					Instantiate (stop_time1_pref, new Vector3(missx, missy, 2), Quaternion.identity);	
				}				

				// Pause button. Setting Time.timeScale to 0 freezes scaled time, so timer_top and
				// any pending WaitForSeconds in time_combo or time_out also stop until the scale
				// is raised again.
				if(hit.collider.name == "Paused" || hit.collider.name == "Paused(Clone)")
				{
					Time.timeScale = 0;
					Destroy(hit.transform.gameObject);
					Instantiate (pause_menu_pref, new Vector3 (0 , 0 , -4), Quaternion.identity);
				}

				// Black hole: costs 100 points, then pays any combo of exactly 3 to 6 immediately
				// and resets it. With score 150 and a combo of 4, the result is 150 - 100 + 80 =
				// 130.
				if(hit.collider.name == "Black_hole(Clone)")
				{
					score -= 100;
					AudioSource.PlayClipAtPoint(black_hole_sound, transform.position);

					// A count above 6 earns no bonus here, whereas time_combo pays the 6 bonus for
					// 6 or more.
					if(combo_count==3)
					{
						Instantiate (combo3_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo3_score;
					}
					if(combo_count==4)
					{
						Instantiate (combo4_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo4_score;
					}
					if(combo_count==5)
					{
						Instantiate (combo5_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo5_score;
					}
					if(combo_count==6)
					{
						Instantiate (combo6_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo6_score;
					}
					combo_count = 0;

					miss_count ++;
					Instantiate (minus100_pref, new Vector3 (missx, missy, -1), Quaternion.identity);
				}

				// Ship: costs 100 and settles the combo the same way, then spawns the ring,
				// particles and ship_pref at miss and destroys the tapped ship.
				if(hit.collider.name == "Ship(Clone)")
				{
					score -= 100;
					
					if(combo_count==3)
					{
						Instantiate (combo3_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo3_score;
					}
					if(combo_count==4)
					{
						Instantiate (combo4_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo4_score;
					}
					if(combo_count==5)
					{
						Instantiate (combo5_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo5_score;
					}
					if(combo_count==6)
					{
						Instantiate (combo6_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo6_score;
					}
					combo_count = 0;

					miss_count ++;
					Instantiate (minus100_pref, new Vector3 (missx, missy, -1), Quaternion.identity);
					Instantiate(ship_ring_pref, miss, Quaternion.identity);
					Instantiate(ship_part_pref, miss, Quaternion.identity);
					Instantiate(ship_pref, miss, Quaternion.identity);
 				   	Destroy(hit.transform.gameObject);
				}

			    // Bomb pickup. Every collider within 4 units of the tap point (at z -2) that has a
			    // rigidbody, except the main boss, is pushed, scored and destroyed whatever its
			    // name; only the particle effect depends on the enemy type.
			    if(hit.collider.name == "Bomba(Clone)")
				{		
					// OverlapSphere returns colliders with or without a rigidbody, and the check
					// below skips those without one.
					Collider[] hitColliders = Physics.OverlapSphere(new Vector3(missx, missy, -2), 4.0f);
					foreach(Collider hit1 in hitColliders)
					{
						if(hit1.rigidbody && hit1.collider.name != "Main_boss_enemy(Clone)")	
						{					
							if(hit1.collider.name == "Enemy(Clone)")	
							{							
								Instantiate(ms, hit1.rigidbody.transform.position, transform.rotation);
							}
							if(hit1.collider.name == "Boss_enemy(Clone)")	
							{							
								Instantiate(bs, hit1.rigidbody.transform.position, transform.rotation);
							}
							if(hit1.collider.name == "Shadow_enemy(Clone)")	
							{							
								Instantiate(ss, hit1.rigidbody.transform.position, transform.rotation);
							}

							// The force is (target position - hit point) * 10, pushing each body
							// away from where the bomb was tapped.
							hit1.rigidbody.AddForce(-(hit.point-hit1.transform.position)*10);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit1.rigidbody.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							// This roll has no case for 8, so bomb kills can drop stop-time and
							// both lasers but never another bomb.
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								// The drop is placed at the victim's own position, z included,
								// rather than at the tap point.
								Instantiate (stop_time_pref, plus_point, Quaternion.identity);
								stop_time_on = 1;
							}
							if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
							{						
								Instantiate (laser_pref, new Vector3 (hit1.rigidbody.transform.position.x, hit1.rigidbody.transform.position.y, -3), Quaternion.identity);
								laser_on = 1;
							}
							if(random_stop_time==10 && laser2_on!=1 && PlayerPrefs.GetInt("allscores")>9999)
							{						
								Instantiate (laser2_pref, new Vector3 (hit1.rigidbody.transform.position.x, hit1.rigidbody.transform.position.y, -3), Quaternion.identity);
								laser2_on = 1;
							}							
							Destroy(hit1.rigidbody.gameObject);
							time_lvl = timer_top;
						}
					}		
					Instantiate (bomb1_pref, miss, Quaternion.identity);	
					Instantiate(bbs, hit.transform.position, transform.rotation);
					Destroy(hit.transform.gameObject);
				}
				
				// Horizontal laser pickup. Two sphere sweeps of radius 0.8 start 2.5 units left
				// and right of the tap at z 1 and run outward along this object's left and right
				// axes with no distance limit. They kill only plain and shadow enemies.
				if(hit.collider.name == "Laser(Clone)")
				{
					Destroy(hit.transform.gameObject);         
					Instantiate(laser_goriz_pref, new Vector3 (missx , missy , 0 ), Quaternion.identity);
					RaycastHit[] hits0;		

					// SphereCastAll returns every collider along the sweep, not just the first, so
					// one tap can clear a whole row.
					hits0 = Physics.SphereCastAll(new Vector3 (missx - 2.5f , missy , 1 ), 0.8f, -transform.right);
					foreach (RaycastHit hit0 in hits0){		
						if(hit0.collider.name == "Enemy(Clone)")	
						{
							Instantiate(ms, hit0.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit0.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							// A roll of 9 is not handled here, so a laser kill cannot drop another
							// laser.
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}
							
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==10 && laser2_on!=1 && PlayerPrefs.GetInt("allscores")>9999)
							{						
								Instantiate (laser2_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								laser2_on = 1;
							}							
							Destroy(hit0.collider.gameObject);
							time_lvl = timer_top;
						}
						if(hit0.collider.name == "Shadow_enemy(Clone)")	
						{
							Instantiate(ss, hit0.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit0.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}
							
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==10 && laser2_on!=1 && PlayerPrefs.GetInt("allscores")>9999)
							{						
								Instantiate (laser2_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								laser2_on = 1;
							}							
							Destroy(hit0.collider.gameObject);
							time_lvl = timer_top;
						}

					}

					// Mirrors the left sweep, running right from 2.5 units right of the tap.
					RaycastHit[] hits1;	
					hits1 = Physics.SphereCastAll(new Vector3 (missx + 2.5f , missy , 1 ), 0.8f, transform.right);
					foreach (RaycastHit hit1 in hits1){
						if(hit1.collider.name == "Enemy(Clone)")	
						{
							Instantiate(ms, hit1.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit1.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}							
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==10 && laser2_on!=1 && PlayerPrefs.GetInt("allscores")>9999)
							{						
								Instantiate (laser2_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								laser2_on = 1;
							}							
							Destroy(hit1.collider.gameObject);
							time_lvl = timer_top;
						}
						if(hit1.collider.name == "Shadow_enemy(Clone)")	
						{
							Instantiate(ss, hit1.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit1.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}							
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==10 && laser2_on!=1 && PlayerPrefs.GetInt("allscores")>9999)
							{						
								Instantiate (laser2_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								laser2_on = 1;
							}							
							Destroy(hit1.collider.gameObject);
							time_lvl = timer_top;
						}			
					}
				}
				
				// Cross laser pickup: the same two horizontal sweeps plus two vertical ones
				// starting 2.5 units above and below the tap. Kills here can drop stop-time, bomb
				// and plain laser pickups but never another laser2.
				if(hit.collider.name == "Laser2(Clone)")
				{
					Destroy(hit.transform.gameObject);            
					Instantiate(laser_goriz_pref, new Vector3 (missx , missy , 0 ), Quaternion.identity);
					Instantiate(laser_vert_pref, new Vector3 (missx , missy , 0 ), Quaternion.identity);
					RaycastHit[] hits0;		

					hits0 = Physics.SphereCastAll(new Vector3 (missx - 2.5f , missy , 1 ), 0.8f, -transform.right);
					foreach (RaycastHit hit0 in hits0){		
						if(hit0.collider.name == "Enemy(Clone)")	
						{
							Instantiate(ms, hit0.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit0.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}							
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
							{						
								Instantiate (laser_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								laser_on = 1;
							}							
							
							Destroy(hit0.collider.gameObject);
							time_lvl = timer_top;
						}
						if(hit0.collider.name == "Shadow_enemy(Clone)")	
						{
							Instantiate(ss, hit0.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit0.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}							
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
							{						
								Instantiate (laser_pref, new Vector3(hit0.transform.position.x, hit0.transform.position.y, -3), Quaternion.identity);
								laser_on = 1;
							}							
							
							Destroy(hit0.collider.gameObject);
							time_lvl = timer_top;
						}
						
					}
					
					RaycastHit[] hits1;	
					hits1 = Physics.SphereCastAll(new Vector3 (missx + 2.5f , missy , 1 ), 0.8f, transform.right);
					foreach (RaycastHit hit1 in hits1){
						if(hit1.collider.name == "Enemy(Clone)")	
						{
							Instantiate(ms, hit1.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit1.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}							
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
							{						
								Instantiate (laser_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								laser_on = 1;
							}							
							
							Destroy(hit1.collider.gameObject);
							time_lvl = timer_top;
						}
						if(hit1.collider.name == "Shadow_enemy(Clone)")	
						{
							Instantiate(ss, hit1.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit1.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}							
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
							{						
								Instantiate (laser_pref, new Vector3(hit1.transform.position.x, hit1.transform.position.y, -3), Quaternion.identity);
								laser_on = 1;
							}							
							
							Destroy(hit1.collider.gameObject);
							time_lvl = timer_top;
						}						
					}
					
					RaycastHit[] hits2;	
					// Upward sweep; the next block mirrors it downward from 2.5 units below the
					// tap.
					hits2 = Physics.SphereCastAll(new Vector3 (missx , missy + 2.5f , 1 ), 0.8f, transform.up);
					foreach (RaycastHit hit2 in hits2){
						if(hit2.collider.name == "Enemy(Clone)")	
						{
							Instantiate(ms, hit2.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit2.transform.position;
							// Destroyed before the drop is placed. Because Destroy waits until the
							// end of the frame, hit2.transform can still be read below.
							Destroy(hit2.collider.gameObject);
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit2.transform.position.x, hit2.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit2.transform.position.x, hit2.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
							{						
								Instantiate (laser_pref, new Vector3(hit2.transform.position.x, hit2.transform.position.y, -3), Quaternion.identity);
								laser_on = 1;
							}							
							time_lvl = timer_top;
						}
						if(hit2.collider.name == "Shadow_enemy(Clone)")	
						{
							Instantiate(ss, hit2.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit2.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit2.transform.position.x, hit2.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}							
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit2.transform.position.x, hit2.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
							{						
								Instantiate (laser_pref, new Vector3(hit2.transform.position.x, hit2.transform.position.y, -3), Quaternion.identity);
								laser_on = 1;
							}							
							Destroy(hit2.collider.gameObject);
							time_lvl = timer_top;
						}						
					}
					
					RaycastHit[] hits3;	
					hits3 = Physics.SphereCastAll(new Vector3 (missx , missy - 2.5f , 1 ), 0.8f, -transform.up);
					foreach (RaycastHit hit3 in hits3){
						if(hit3.collider.name == "Enemy(Clone)")	
						{
							Instantiate(ms, hit3.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit3.transform.position;
							Destroy(hit3.collider.gameObject);
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit3.transform.position.x, hit3.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit3.transform.position.x, hit3.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
							{						
								Instantiate (laser_pref, new Vector3(hit3.transform.position.x, hit3.transform.position.y, -3), Quaternion.identity);
								laser_on = 1;
							}							
							time_lvl = timer_top;
						}
						if(hit3.collider.name == "Shadow_enemy(Clone)")	
						{
							Instantiate(ss, hit3.transform.position, transform.rotation);
							lvl_enemy++;
							plusScore = 20;
							score += plusScore;
							combo_count ++;
							Vector3 plus_point = hit3.transform.position;
							Instantiate (plus20_pref, plus_point, Quaternion.identity);
							StartCoroutine(time_combo());
							random_stop_time = Random.Range(1, 15);
							if(random_stop_time==7 && stop_time_on!=1 && PlayerPrefs.GetInt("allscores")>2999)
							{
								Instantiate (stop_time_pref, new Vector3(hit3.transform.position.x, hit3.transform.position.y, -3), Quaternion.identity);
								stop_time_on = 1;
							}							
							if(random_stop_time==8 && bomb_on!=1 && PlayerPrefs.GetInt("allscores")>14999)
							{						
								Instantiate (bomb_pref, new Vector3(hit3.transform.position.x, hit3.transform.position.y, -3), Quaternion.identity);
								bomb_on = 1;
							}
							if(random_stop_time==9 && laser_on!=1 && PlayerPrefs.GetInt("allscores")>4999)
							{						
								Instantiate (laser_pref, new Vector3(hit3.transform.position.x, hit3.transform.position.y, -3), Quaternion.identity);
								laser_on = 1;
							}							
							Destroy(hit3.collider.gameObject);
							time_lvl = timer_top;
						}						
					}					
				}				
				
				// Tapping the background plane is a miss: it subtracts increaseScore (60) and
				// settles the combo as for a black hole. For example, score 100 with a combo of 5
				// becomes 100 - 60 + 100 = 140.
				if(hit.collider.name == "Plane")
				{
					score -=increaseScore;
					AudioSource.PlayClipAtPoint(miss_sound, transform.position);
		
					if(combo_count==3)
					{
						Instantiate (combo3_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo3_score;
					}
					if(combo_count==4)
					{
						Instantiate (combo4_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo4_score;
					}
					if(combo_count==5)
					{
						Instantiate (combo5_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo5_score;
					}
					if(combo_count==6)
					{
						Instantiate (combo6_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
						score += combo6_score;
					}
					combo_count = 0;
					
					miss_count ++;
					Instantiate(mrs, new Vector3(missx, missy, 2), Quaternion.identity);
					Instantiate (minus60_pref, new Vector3 (missx, missy, 2), Quaternion.identity);
				}

			}
		}

		// Checked every frame after input. time_out_on prevents a second countdown while the first
		// waits its two seconds.
		if(lvl_enemy>=Clone_meteor.sum_enemy && time_out_on!=1)
		{
			time_out_on = 1;
			StartCoroutine(time_out());
		}

		// Also checked every frame, so the losing scene is requested even if the win countdown is
		// already running.
		if(score<=-100)
		{
			Application.LoadLevel("Loose");
		}

	}

	/// <summary>
	/// Draws the HUD on every GUI event. Score and whole seconds of level time go at fixed pixel
	/// positions with a font scaled by resize, followed by a progress bar toward the first
	/// milestone not yet unlocked.
	/// </summary>
	void OnGUI() {	
		
		GUIStyle style = new GUIStyle();
		// At 1000 px width resize is 1.0, giving a 23 px font; at 1920 px it is 1.92, and the cast
		// truncates 44.16 to 44.
		style.fontSize = (int)(23*resize);
		style.normal.textColor = Color.white;
		
		GUI.Label(new Rect(10, 10, 150, 50), "Score: " + score, style);	
		GUI.Label(new Rect(Screen.width/5.5f, 10, 150, 50), "Level time: " + (int)timer_top, style);	

		GUIStyle progress_style = new GUIStyle();
		progress_style.alignment = TextAnchor.MiddleCenter;
		progress_style.normal.textColor = Color.white;
		progress_style.fontSize = (int)(21*resize);

		// The four blocks test the unlock keys in order. While the keys hold 0 or 1, at most one
		// block matches, and once all four are 1 no bar is drawn.
		if(PlayerPrefs.GetInt(add_clock)==0)
		{
			// Bar width is (Screen.width/4.2 * score) truncated to an int, then divided by 3000.
			// At 1050 px wide and score 1500, that is 250 * 1500 = 375000, then 125 px, half of
			// the 250 px background. A negative score gives a negative width.
			ScoresWidth = (int)(Screen.width/4.2f*score)/3000f;
			// Icon of the next unlock, drawn to the left of the bar.
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/7f, 2, Screen.width/25f, Screen.width/25f), ClockTexture, ScaleMode.StretchToFill, true, 10.0F);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/10.4f, 10, Screen.width/4.2f, Screen.height/20), BlackTexture, ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/10.4f, 10, ScoresWidth, Screen.height/20), ScoresTexture, ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.Label(new Rect(Screen.width/2-Screen.width/10.4f, 10, Screen.width/4.2f, Screen.height/20), score + " for " + 3000, progress_style);	
		}

		// Same bar, scaled to 5000 once the first unlock is stored.
		if(PlayerPrefs.GetInt(add_clock)==1 && PlayerPrefs.GetInt(add_horlazer)==0)
		{
			ScoresWidth = (int)(Screen.width/4.2f*score)/5000f;
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/7f, 6, Screen.width/30f, Screen.width/30f), LaserHorTexture, ScaleMode.StretchToFill, true, 10.0F);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/10.4f, 10, Screen.width/4.2f, Screen.height/20), BlackTexture, ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/10.4f, 10, ScoresWidth, Screen.height/20), ScoresTexture, ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.Label(new Rect(Screen.width/2-Screen.width/10.4f, 10, Screen.width/4.2f, Screen.height/20), score + " for " + 5000, progress_style);
		}

		// Same bar, scaled to 10000 after the first two unlocks.
		if(PlayerPrefs.GetInt(add_clock)==1 && PlayerPrefs.GetInt(add_horlazer)==1 && PlayerPrefs.GetInt(add_krestlazer)==0)
		{		
			ScoresWidth = (int)(Screen.width/4.2f*score)/10000f;
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/7f, 6, Screen.width/30f, Screen.width/30f), LaserKrestTexture, ScaleMode.StretchToFill, true, 10.0F);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/10.4f, 10, Screen.width/4.2f, Screen.height/20), BlackTexture, ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/10.4f, 10, ScoresWidth, Screen.height/20), ScoresTexture, ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.Label(new Rect(Screen.width/2-Screen.width/10.4f, 10, Screen.width/4.2f, Screen.height/20), score + " for " + 10000, progress_style);
		}

		// Same bar, scaled to 15000 after the first three unlocks.
		if(PlayerPrefs.GetInt(add_clock)==1 && PlayerPrefs.GetInt(add_horlazer)==1 && PlayerPrefs.GetInt(add_krestlazer)==1  && PlayerPrefs.GetInt(add_bomb)==0)
		{		
			ScoresWidth = (int)(Screen.width/4.2f*score)/15000f;
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/7f, 6, Screen.width/30f, Screen.width/30f), BombTexture, ScaleMode.StretchToFill, true, 10.0F);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/10.4f, 10, Screen.width/4.2f, Screen.height/20), BlackTexture, ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/10.4f, 10, ScoresWidth, Screen.height/20), ScoresTexture, ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.Label(new Rect(Screen.width/2-Screen.width/10.4f, 10, Screen.width/4.2f, Screen.height/20), score + " for " + 15000, progress_style);
		}
	}
	
	/// <summary>
	/// Waits two seconds of scaled time after the kill count is reached, then stores score in
	/// glscore so the next scene's Start picks it up, and loads the win scene.
	/// </summary>
	IEnumerator time_out() {
		yield return new WaitForSeconds(2);	
		glscore=score;
 		Application.LoadLevel("Win");
	}
	/// <summary>
	/// Started once per kill. After two seconds it pays the bonus for the combo count at that
	/// moment and clears it. Since every running copy resets the count when it fires, the first
	/// copy to finish settles the combo: with kills at 0, 0.5 and 1 s the count is 3, the copy from
	/// 0 s pays 60 at 2 s, and the later copies find 0.
	/// </summary>
	IEnumerator time_combo() {
		yield return new WaitForSeconds(2);
		if(combo_count==3)
		{
			// The popup appears at the last tap point, miss, not at an enemy.
			Instantiate (combo3_pref, miss, Quaternion.identity);
			AudioSource.PlayClipAtPoint(combo_sound, transform.position);
			combo_count=0;
			score += combo3_score;
		}
		if(combo_count==4)
		{
			Instantiate (combo4_pref, miss, Quaternion.identity);
			AudioSource.PlayClipAtPoint(combo_sound, transform.position);
			combo_count=0;
			score += combo4_score;
		}
		if(combo_count==5)
		{
			Instantiate (combo5_pref, miss, Quaternion.identity);
			AudioSource.PlayClipAtPoint(combo_sound, transform.position);
			combo_count=0;
			score += combo5_score;
		}
		// Any count of 6 or more earns combo6_score. The else branch resets counts of 0 to 2 and
		// repeats the reset already done for 3 to 5.
		if(combo_count>=6)
		{
			Instantiate (combo6_pref, miss, Quaternion.identity);
			AudioSource.PlayClipAtPoint(combo_sound, transform.position);
			combo_count=0;
			score += combo6_score;
		}
		else
		{
			combo_count=0;
		}
	}
}
