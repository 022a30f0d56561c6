/*
 * Runs the tap gameplay of one mission scene. Each left click casts a ray from the main camera
 * and, going by the name of the object hit, destroys enemies, fires a collected bonus, pauses the
 * game, or penalizes a miss, updating the static score. Each kill raises lvl_enemy and
 * combo_count, and may drop a bonus prefab when a 1-in-14 roll matches and the stored allscores
 * value is high enough. Each kill also starts time_combo, which pays any combo bonus two seconds
 * later and clears the count. Update also unlocks weapons by score, and it loads Win once every
 * enemy is killed or Loose when the score or the timer runs out. OnGUI draws the score and the
 * remaining time.
 */
using UnityEngine;
using System.Collections;

public class Mission_Main_camera : MonoBehaviour {

	//Переменные для очков
	public static int score;
	//Переменные для уровня
	public static int glscore;
	public int i;
	public int w;
	public int lvl_enemy;
	int time_out_on;
	/// <summary>
	/// Penalty for a click that lands on the object named Plane: 60 points are subtracted from
	/// score.
	/// </summary>
	private int increaseScore = 60;	
	/// <summary>
	/// Holds the points for the current kill; every kill path here sets it to 20 just before adding
	/// it to score.
	/// </summary>
	private int plusScore;
	//Переменные для комбо
	public Vector3 miss;
	/// <summary>
	/// Click position taken from the ray origin's x and y, reused to place popups, drops and
	/// effects near the click.
	/// </summary>
	public float missx;
	public float missy;
	/// <summary>
	/// Static, so the count survives scene loads; nothing in this class resets it.
	/// </summary>
	public static int miss_count;
	/// <summary>
	/// Kills since the last reset. It is cleared by a miss, a black hole or ship click, or by
	/// time_combo after its two-second wait.
	/// </summary>
	public int combo_count;
	/// <summary>
	/// Bonus paid when a combo of 3, 4, 5 or 6 kills is settled, either by time_combo or by a
	/// penalized click.
	/// </summary>
	private int combo3_score = 60;	
	private int combo4_score = 80;
	private int combo5_score = 100;	
	private int combo6_score = 120;
	//Для правильного отображения при разных разрешениях
	public static float resize;
	//Количество повреждений по мегабоссу
	public int main_boss_damage;
	//Анимации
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
	//Бонусы
	public int random_stop_time;
	/// <summary>
	/// Static guards for the four bonus drops. This class only sets each one to 1, so while a flag
	/// is 1 that bonus cannot drop from here again.
	/// </summary>
	public static int stop_time_on;
	public static int bomb_on;
	public static int laser_on;
	public static int laser2_on;
	/// <summary>
	/// Level countdown in seconds, set to 20 in Start and lowered every frame; at zero or below the
	/// level is lost.
	/// </summary>
	public float timer_top;
	/// <summary>
	/// Static copy of the remaining time, written after each kill.
	/// </summary>
	public static float time_lvl; 
	public int pause;
	/// <summary>
	/// Reused on every click to receive the result of Physics.Raycast.
	/// </summary>
	private RaycastHit hit;
	private RaycastHit las;
	//!Анимация!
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
	//!Интерфейс!
	public Texture ScoresTexture;
	public Texture BlackTexture;
	public Texture ClockTexture;
	public Texture LaserHorTexture;
	public Texture LaserKrestTexture;
	public Texture BombTexture;	
	private float ScoresWidth;
	//!Звуки!
	public AudioClip meteor_tresk;
	public AudioClip miss_sound;
	public AudioClip main_boss_boom;
	public AudioClip black_hole_sound;
	public AudioClip combo_sound;
	public static int gllvl_mission = 1;//Нужно для того, чтобы при смене таких же уровней не было путаницы !!!
	/// <summary>
	/// PlayerPrefs keys holding 0/1 unlock flags for the four weapons unlocked by score in Update.
	/// </summary>
	public string add_clock = "add_clock";
	public string add_horlazer = "add_horlazer";
	public string add_krestlazer = "add_krestlazer";
	public string add_bomb = "add_bomb";	


	void Start () {

		// Carries over the score that time_out saved in glscore when the previous level was won.
		score = glscore;
		// Scale factor equal to Screen.width / 1000. For example, a 1920-pixel-wide screen gives
		// 1.92, so the 23-point GUI font in OnGUI becomes (int)(23 × 1.92) = 44.
		resize = Screen.width*100/100000f;
		main_boss_damage = 0;
		timer_top = 20;
		
	}
	
	
	void Update () {
		
	Debug.Log(lvl_enemy);
		
	//Добавляем новые орудия
		
	if(score > 2999 && PlayerPrefs.GetInt(add_clock) == 0){
	    // Setting and saving the flag before spawning makes the unlock popup appear only once,
	    // even across sessions. The other thresholds below work the same way: more than 4999, 9999
	    // and 14999 points.
	    PlayerPrefs.SetInt(add_clock, 1);
		PlayerPrefs.Save();
		Instantiate(add_guns_pref, new Vector3(0,0,-4), Quaternion.identity);	
		}
		if(score > 4999 && PlayerPrefs.GetInt(add_horlazer) == 0){
	    PlayerPrefs.SetInt(add_horlazer, 1);
		PlayerPrefs.Save();
		Instantiate(add_guns_pref, new Vector3(0,0,-4), Quaternion.identity);	
		}
		if(score > 9999 && PlayerPrefs.GetInt(add_krestlazer) == 0){
	    PlayerPrefs.SetInt(add_krestlazer, 1);
		PlayerPrefs.Save();
		Instantiate(add_guns_pref, new Vector3(0,0,-4), Quaternion.identity);	
		}
		if(score > 14999 && PlayerPrefs.GetInt(add_bomb) == 0){
	    PlayerPrefs.SetInt(add_bomb, 1);
		PlayerPrefs.Save();
		Instantiate(add_guns_pref, new Vector3(0,0,-4), Quaternion.identity);	
		}
		
	// Uses scaled time, so the countdown stops while Time.timeScale is 0 after a pause.
	timer_top -= Time.deltaTime;
		
		// Everything below runs at most once per frame, on the frame the left button goes down.
		if(Input.GetMouseButtonDown(0)) {
		
			// Builds a ray through the cursor; only its origin's x and y are kept as the click
			// point.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			Debug.DrawRay(ray.origin, ray.direction * 10, Color.yellow);
			
			missx = ray.origin.x;
			missy = ray.origin.y;
			miss = new Vector3(missx, missy, 0.3f);
			
			// Casts up to 100 units. Each branch below tests the hit collider's name, so a click
			// acts on exactly one object; a click that hits nothing does nothing.
			if (Physics.Raycast(ray,out hit,100))
			{
				//!Обычный метеорит!
				if(hit.collider.name== "Enemy(Clone)"){
				Instantiate(ms,hit.transform.position,transform.rotation);	
				//Анимация Ring
				Instantiate(rs,hit.transform.position,transform.rotation);	
				// Every kill counts toward the level total that is compared with sum_enemy for
				// winning and for opening the mega boss.
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				Destroy(hit.transform.gameObject);//Разрушение метеорита
				// Destroy takes effect at the end of the frame, so the destroyed object's position
				// can still be read here for the +20 popup.
				Vector3 plus20_pos = hit.transform.position;
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);//20 Визуально
				combo_count = combo_count+1;//Сумма комбо
		
				//!Бонусы!
				random_stop_time = Random.Range(1,15);//Временный стоп
				// Random.Range with ints excludes the upper bound, so the roll is 1 to 14. Values
				// 7, 8, 9 and 10 each have a 1/14 chance and lead to four different drops. Each
				// drop is also gated by its static flag and by the stored allscores value passing
				// 2999, 14999, 4999 or 9999. At most one drop can happen per kill.
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(missx,missy,-3f), Quaternion.identity);
				stop_time_on = 1;//Для того что бы не было время 2 раза
				}
				
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(missx,missy,-3f), Quaternion.identity);//Бомбу
				bomb_on = 1;//Для того что бы не было время 2 раза
				}
				
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(missx,missy,-3f), Quaternion.identity);//Горизонт Лазер
				laser_on = 1;//Для того что бы не было время 2 раза
				}
				
				if(random_stop_time == 10 && laser2_on != 1 && PlayerPrefs.GetInt("allscores")>9999){
				Instantiate(laser2_pref, new Vector3(missx,missy,-3f), Quaternion.identity);//Крест Лазер
				laser2_on = 1;//Для того что бы не было время 2 раза
				}
				
				// Each kill starts its own two-second settlement, so rapid kills leave several
				// coroutines running that all read the shared combo_count.
				StartCoroutine(time_combo());//Комбо
				// Copies the remaining time into the static field after the kill.
				time_lvl = timer_top;//Время уровня= Таймер вернулся
				}
				
				//!Мегабосс!
				
				if(hit.collider.name == "Main_boss_enemy(Clone)"){
					
				//Мегабосс уничтожен
				if(main_boss_damage == 10){//Когда мегабосс уничтожен
				// Reached on the click after main_boss_damage has reached 10. With damage counted
				// from 0, that makes eleven counted clicks in total, and the last one destroys the
				// boss and scores like a normal kill.
				Destroy(hit.transform.gameObject);
				AudioSource.PlayClipAtPoint(main_boss_boom, transform.position);//Взрыв
				combo_count = combo_count+1;
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				main_boss_damage = 0;
				Instantiate(mbrs,hit.transform.position,transform.rotation);//Круг
				Instantiate(mbbs,hit.transform.position,transform.rotation);//взрыв
				}
				else if(lvl_enemy == Clone_meteor.sum_enemy-1){//Когда можно наносить урон мегабоссу
				// A damage hit scores 20 and feeds the combo, but it does not raise lvl_enemy;
				// only the final destroying click does.
				main_boss_damage = main_boss_damage+1;
				Instantiate(mbs,hit.transform.position,transform.rotation);
				combo_count = combo_count+1;
				plusScore = 20;
				score += plusScore;
				StartCoroutine(time_combo());
				time_lvl = timer_top;
				}
				else
				{//Нельзя убить мегобосса до тех пор пока не будет убиты маленькие боссы
				Instantiate(block_pref,new Vector3(missx,missy,2f), Quaternion.identity);
						
					}
			
				}
				//Метеорит тень(серый)
				if(hit.collider.name== "Shadow_enemy(Clone)"){
				// Handled the same way as a normal enemy, with its own particle effects.
				Instantiate(ss,hit.transform.position,transform.rotation);	
				Instantiate(rss,hit.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				Destroy(hit.transform.gameObject);
				Vector3 plus20_pos = hit.transform.position;
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				combo_count = combo_count+1;
		
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(missx,missy,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(missx,missy,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(missx,missy,-3f), Quaternion.identity);
				laser_on = 1;
				}
				if(random_stop_time == 10 && laser2_on != 1 && PlayerPrefs.GetInt("allscores")>9999){
				Instantiate(laser2_pref, new Vector3(missx,missy,-3f), Quaternion.identity);
				laser2_on = 1;
				}
						StartCoroutine(time_combo());
						time_lvl = timer_top;
						}
				//Маленький босс
				if(hit.collider.name== "Boss_enemy(Clone)"){
				// A boss takes two clicks. The first removes its Boss1 child and shows Boss1_tres;
				// the second, with Boss1 gone, destroys the boss and scores.
				if(hit.transform.Find("Boss1") != null){//Двойное попадание(1 попадание анимация, 2 попадание уничтожение)
				Destroy(hit.transform.Find("Boss1").gameObject);
				// Find returns null if Boss1_tres is missing, which would throw here.
				hit.transform.Find("Boss1_tres").gameObject.active = true;
				combo_count = combo_count+1;
				//Скрип скрипт звук
				AudioSource.PlayClipAtPoint(meteor_tresk, transform.position);
				}
				else
				{
				Instantiate(bs,hit.transform.position,transform.rotation);	
				//Анимация Ring
				Instantiate(rrs,hit.transform.position,transform.rotation);	
				Destroy(hit.transform.gameObject);
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				Vector3 plus20_pos = hit.transform.position;
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				combo_count = combo_count+1;
				
				//бонусы
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(missx,missy,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(missx,missy,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(missx,missy,-3f), Quaternion.identity);
				laser_on = 1;
				}
				if(random_stop_time == 10 && laser2_on != 1 && PlayerPrefs.GetInt("allscores")>9999){
				Instantiate(laser2_pref, new Vector3(missx,missy,-3f), Quaternion.identity);
				laser2_on = 1;
				}
			  }
								// Outside the if/else, so both the first and the second boss hit
								// start a combo settlement and refresh time_lvl. Only the second
								// hit adds score.
								StartCoroutine(time_combo());
								time_lvl = timer_top;
					}			
				//Временный стоп бонус
				if(hit.collider.name== "Stop_t(Clone)"){
				// Clicking a stop-time pickup only removes it and spawns stop_time1_pref; this
				// class applies no time effect itself.
				Destroy(hit.transform.gameObject);
				Instantiate(stop_time1_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				}
				//Пауза
				if(hit.collider.name== "Paused" || hit.collider.name== "Paused(Clone)"){
					
				// A time scale of 0 freezes timer_top and any WaitForSeconds in the combo and win
				// coroutines until something restores it.
				Time.timeScale = 0f;	
				Destroy(hit.transform.gameObject);
				Instantiate(pause_menu_pref, new Vector3(0,0,-4), Quaternion.identity);
				}
				
				//!Уничтожаем чужие объкты!
				
				//Черная дыра!
				if(hit.collider.name== "Black_hole(Clone)"){
				
				// Clicking a black hole costs 100 points and counts as a miss.
				score -= 100;
				AudioSource.PlayClipAtPoint(black_hole_sound, transform.position);
				
				// A pending combo of exactly 3 to 6 kills is paid immediately before the reset.
				// For example, with 4 kills the net change is −100 + 80 = −20; counts above 6 get
				// no bonus on this path.
				if(combo_count == 3){//Если было комбо
				Instantiate(combo3_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo3_score;
				}
				if(combo_count == 4){
				Instantiate(combo4_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo4_score;
				}
				if(combo_count == 5){
				Instantiate(combo5_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo5_score;
				}
				if(combo_count == 6){
				Instantiate(combo6_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo6_score;
				}
						
				// Clearing the count here means any time_combo coroutines still waiting will find
				// a count below 3 and pay nothing.
				combo_count = 0;//Комбо не будет
				miss_count = miss_count+1;//Промах засчитывается
						
				Instantiate(minus100_pref,new Vector3(missx,missy,-1f), Quaternion.identity);
				
				}
				//Корабль
				if(hit.collider.name== "Ship(Clone)"){
				// A ship click is penalized like a black hole click, then the ship is replaced by
				// its destruction effects.
				score -= 100;
					
				if(combo_count == 3){
				Instantiate(combo3_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo3_score;
					}
				if(combo_count == 4){
				Instantiate(combo4_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo4_score;
					}
				if(combo_count == 5){
				Instantiate(combo5_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo5_score;
					}
				if(combo_count == 6){
				Instantiate(combo6_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo6_score;
					}
						
				combo_count = 0;
				miss_count = miss_count+1;
						
				Instantiate(minus100_pref,new Vector3(missx,missy,-1f), Quaternion.identity);
				
				// The ship effects spawn at miss (the click point, z 0.3), not at the ship's own
				// position.
				Instantiate(ship_ring_pref, miss, Quaternion.identity);
				Instantiate(ship_part_pref, miss, Quaternion.identity);
				Instantiate(ship_pref,miss, Quaternion.identity);
				Destroy(hit.transform.gameObject);	
				}
				//Бомба
				if(hit.collider.name== "Bomba(Clone)"){
				// Collects every collider within 4 units of the click point, taken at z −2.
				Collider[] colliders = Physics.OverlapSphere(new Vector3(missx,missy,-2),4);
				
				foreach (Collider col in colliders){
				// Every collider in range that has a rigidbody, except the mega boss, is scored
				// and destroyed; only the three known enemy names also get a particle effect.
				if(col.rigidbody && col.collider.name != "Main_boss_enemy(Clone)"){//Не уничтожает мегабосса.
				if(col.collider.name == "Enemy(Clone)")//Обычный
				{
				Instantiate(ms,col.rigidbody.transform.position,transform.rotation);	
				}
				if(col.collider.name == "Boss_enemy(Clone)")//Босс
				{
				Instantiate(bs,col.rigidbody.transform.position,transform.rotation);	
				}
				if(col.collider.name== "Shadow_enemy(Clone)")//Тень
				{
				Instantiate(ss,col.rigidbody.transform.position,transform.rotation);	
				}
				//!ВЗРЫВ!
				col.rigidbody.AddForce(-(hit.point - col.transform.position) * 10);
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore ;
				combo_count = combo_count+1;
				Vector3 plus60_pos = col.rigidbody.transform.position;	
				Instantiate(plus20_pref,plus60_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				// The bomb roll can only drop stop time (7), the horizontal laser (9) or the cross
				// laser (10), never another bomb.
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				// The stop-time drop keeps the victim's own z here, while the laser drops are
				// placed at z −3.
				Instantiate(stop_time_pref, plus60_pos, Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3( col.rigidbody.transform.position.x,  col.rigidbody.transform.position.y,-3f), Quaternion.identity);
				laser_on = 1;
				}
				if(random_stop_time == 10 && laser2_on != 1 && PlayerPrefs.GetInt("allscores")>9999){
				Instantiate(laser2_pref, new Vector3( col.rigidbody.transform.position.x,  col.rigidbody.transform.position.y,-3f), Quaternion.identity);
				laser2_on = 1;
				}
				//!УНИЧТОЖЕНИЕ РАССТРЕЛ!
				Destroy(col.rigidbody.gameObject);
				time_lvl = timer_top;
						
				}
				}
				// Once every body is processed, the bomb's effects spawn and the bomb itself is
				// removed.
				Instantiate(bomb1_pref,miss,Quaternion.identity);
				Instantiate(bbs,hit.transform.position,transform.rotation);	
				Destroy(hit.transform.gameObject);
				}
				//Лазер
				if(hit.collider.name== "Laser(Clone)"){
				//I. ОБРАБОТЧИК
				Destroy(hit.transform.gameObject);
				// The horizontal laser sweeps two spheres of radius 0.8 with no distance limit,
				// one to the left and one to the right along the camera's right axis. Each starts
				// 2.5 units from the click, at z 1.
				Instantiate(laser_goriz_pref,new Vector3(missx,missy,0f), Quaternion.identity);
				RaycastHit[] hit2 = Physics.SphereCastAll(new Vector3(missx-2.5f,missy,1f),0.8f, -transform.right);
				foreach (RaycastHit hitt in hit2 ){
				// Only normal and shadow enemies are affected by laser sweeps; bosses in the path
				// are ignored.
				if(hitt.collider.name== "Enemy(Clone)"){
												
				Instantiate(ms,hitt.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt.transform.position;	
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				// The horizontal laser can drop stop time, a bomb or the cross laser (rolls 7, 8
				// and 10), never another horizontal laser.
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt.transform.position.x,hitt.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt.transform.position.x,hitt.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 10 && laser2_on != 1 && PlayerPrefs.GetInt("allscores")>9999){
				Instantiate(laser2_pref, new Vector3(hitt.transform.position.x,hitt.transform.position.y,-3f), Quaternion.identity);
				laser2_on = 1;
				}
				// Destroys the collider's own object; the kill is scored once per sweep result.
				Destroy(hitt.collider.gameObject);
				time_lvl = timer_top;
				}
				if(hitt.collider.name== "Shadow_enemy(Clone)"){
				Instantiate(ss,hitt.transform.position,transform.rotation);
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt.transform.position;	
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt.transform.position.x,hitt.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt.transform.position.x,hitt.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 10 && laser2_on != 1 && PlayerPrefs.GetInt("allscores")>9999){
				Instantiate(laser2_pref, new Vector3(hitt.transform.position.x,hitt.transform.position.y,-3f), Quaternion.identity);
				laser2_on = 1;
				}
				Destroy(hitt.collider.gameObject);
				time_lvl = timer_top;
				}
					}
						
				// The right-hand sweep mirrors the left one, starting at x + 2.5.
				RaycastHit[] hit3 = Physics.SphereCastAll(new Vector3(missx+2.5f,missy,1f),0.8f, transform.right);
				foreach (RaycastHit hitt3 in hit3 ){
				if(hitt3.collider.name== "Enemy(Clone)"){
				Instantiate(ms,hitt3.transform.position,transform.rotation);//Анимация	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt3.transform.position;
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt3.transform.position.x,hitt3.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt3.transform.position.x,hitt3.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 10 && laser2_on != 1 && PlayerPrefs.GetInt("allscores")>9999){
				Instantiate(laser2_pref, new Vector3(hitt3.transform.position.x,hitt3.transform.position.y,-3f), Quaternion.identity);
				laser2_on = 1;
				}
				Destroy(hitt3.collider.gameObject);
				time_lvl = timer_top;
				}
				if(hitt3.collider.name== "Shadow_enemy(Clone)"){
				Instantiate(ss,hitt3.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt3.transform.position;	
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt3.transform.position.x,hitt3.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt3.transform.position.x,hitt3.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 10 && laser2_on != 1 && PlayerPrefs.GetInt("allscores")>9999){
				Instantiate(laser2_pref, new Vector3(hitt3.transform.position.x,hitt3.transform.position.y,-3f), Quaternion.identity);
				laser2_on = 1;
				}
				Destroy(hitt3.collider.gameObject);
				time_lvl = timer_top;
				}
					}
				}
						
						
				// The cross laser runs the same left and right sweeps as the horizontal laser,
				// then adds an upward and a downward sweep. It can drop stop time, a bomb or the
				// horizontal laser (rolls 7, 8 and 9), never another cross laser.
				if(hit.collider.name== "Laser2(Clone)"){
				Destroy(hit.transform.gameObject);
				Instantiate(laser_goriz_pref,new Vector3(missx,missy,0f), Quaternion.identity);
				Instantiate(laser_vert_pref,new Vector3(missx,missy,0f), Quaternion.identity);
				// Left sweep, starting 2.5 units left of the click.
				RaycastHit[] hit4 = Physics.SphereCastAll(new Vector3(missx-2.5f,missy,1f),0.8f, -transform.right);
				foreach (RaycastHit hitt4 in hit4 ){
				if(hitt4.collider.name== "Enemy(Clone)"){
				Instantiate(ms,hitt4.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt4.transform.position;	
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt4.transform.position.x,hitt4.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt4.transform.position.x,hitt4.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(hitt4.transform.position.x,hitt4.transform.position.y,-3f), Quaternion.identity);
				laser_on = 1;
				}
				Destroy(hitt4.collider.gameObject);
				time_lvl = timer_top;
				}
				if(hitt4.collider.name== "Shadow_enemy(Clone)"){
				Instantiate(ss,hitt4.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt4.transform.position;	
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt4.transform.position.x,hitt4.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt4.transform.position.x,hitt4.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(hitt4.transform.position.x,hitt4.transform.position.y,-3f), Quaternion.identity);
				laser_on = 1;
				}
				Destroy(hitt4.collider.gameObject);
				time_lvl = timer_top;
				}
					}

				// Right sweep, starting 2.5 units right of the click.
				RaycastHit[] hit5 = Physics.SphereCastAll(new Vector3(missx+2.5f,missy,1f),0.8f, transform.right);
						foreach (RaycastHit hitt5 in hit5 ){
				if(hitt5.collider.name== "Enemy(Clone)"){
				Instantiate(ms,hitt5.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt5.transform.position;	
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt5.transform.position.x,hitt5.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt5.transform.position.x,hitt5.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(hitt5.transform.position.x,hitt5.transform.position.y,-3f), Quaternion.identity);
				laser_on = 1;
				}
				Destroy(hitt5.collider.gameObject);
				time_lvl = timer_top;
				}
				if(hitt5.collider.name== "Shadow_enemy(Clone)"){
				Instantiate(ss,hitt5.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt5.transform.position;	
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt5.transform.position.x,hitt5.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt5.transform.position.x,hitt5.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(hitt5.transform.position.x,hitt5.transform.position.y,-3f), Quaternion.identity);
				laser_on = 1;
				}
				Destroy(hitt5.collider.gameObject);
				time_lvl = timer_top;
				}
					}
						
						
				// Upward sweep, starting 2.5 units above the click along the camera's up axis.
				RaycastHit[] hit6 = Physics.SphereCastAll(new Vector3(missx,missy+2.5f,1f),0.8f, transform.up);
				foreach (RaycastHit hitt6 in hit6 ){
				if(hitt6.collider.name== "Enemy(Clone)"){
				Instantiate(ms,hitt6.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt6.transform.position;	
				// The position is saved first; the deferred Destroy still lets the drops below
				// read the transform in this frame.
				Destroy(hitt6.collider.gameObject);
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt6.transform.position.x,hitt6.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt6.transform.position.x,hitt6.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(hitt6.transform.position.x,hitt6.transform.position.y,-3f), Quaternion.identity);
				laser_on = 1;
				}
				time_lvl = timer_top;
				}
				if(hitt6.collider.name== "Shadow_enemy(Clone)"){
				Instantiate(ss,hitt6.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt6.transform.position;	
				Destroy(hitt6.collider.gameObject);
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt6.transform.position.x,hitt6.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt6.transform.position.x,hitt6.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(hitt6.transform.position.x,hitt6.transform.position.y,-3f), Quaternion.identity);
				laser_on = 1;
				}
				time_lvl = timer_top;
				}
					}
						
						
				// Downward sweep, starting 2.5 units below the click.
				RaycastHit[] hit7 = Physics.SphereCastAll(new Vector3(missx,missy-2.5f,1f),0.8f, -transform.up);
				foreach (RaycastHit hitt7 in hit7 ){
				if(hitt7.collider.name== "Enemy(Clone)"){
				Instantiate(ms,hitt7.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt7.transform.position;	
				Destroy(hitt7.collider.gameObject);
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt7.transform.position.x,hitt7.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt7.transform.position.x,hitt7.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(hitt7.transform.position.x,hitt7.transform.position.y,-3f), Quaternion.identity);
				laser_on = 1;
				}
				time_lvl = timer_top;
				}
				if(hitt7.collider.name== "Shadow_enemy(Clone)"){
				Instantiate(ss,hitt7.transform.position,transform.rotation);	
				lvl_enemy = lvl_enemy+1;
				plusScore = 20;
				score += plusScore;
				combo_count = combo_count+1;
				Vector3 plus20_pos = hitt7.transform.position;	
				Destroy(hitt7.collider.gameObject);
				Instantiate(plus20_pref,plus20_pos, Quaternion.identity);
				StartCoroutine(time_combo());
				random_stop_time = Random.Range(1,15);
				if(random_stop_time == 7 && stop_time_on != 1 && PlayerPrefs.GetInt("allscores")>2999){
				Instantiate(stop_time_pref, new Vector3(hitt7.transform.position.x,hitt7.transform.position.y,-3f), Quaternion.identity);
				stop_time_on = 1;
				}
				if(random_stop_time == 8 && bomb_on != 1 && PlayerPrefs.GetInt("allscores")>14999){
				Instantiate(bomb_pref, new Vector3(hitt7.transform.position.x,hitt7.transform.position.y,-3f), Quaternion.identity);
				bomb_on = 1;
				}
				if(random_stop_time == 9 && laser_on != 1 && PlayerPrefs.GetInt("allscores")>4999){
				Instantiate(laser_pref, new Vector3(hitt7.transform.position.x,hitt7.transform.position.y,-3f), Quaternion.identity);
				laser_on = 1;
				}
				time_lvl = timer_top;
				}
					}
				}
				
				//!!Сбой!!
			if(hit.collider.name== "Plane"){
					
				// A click on the background counts as a miss. It costs 60 points, settles a
				// pending combo and clears it.
				score -= increaseScore;
				AudioSource.PlayClipAtPoint(miss_sound, transform.position);
				
				// For example, with exactly 3 pending kills the click nets −60 + 60 = 0. With 2
				// kills it is −60 and the combo is lost; above 6 nothing is paid here.
				if(combo_count == 3){
				Instantiate(combo3_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo3_score;
				}
				if(combo_count == 4){
				Instantiate(combo4_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo4_score;
				}
				if(combo_count == 5){
				Instantiate(combo5_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo5_score;
				}
				if(combo_count == 6){
				Instantiate(combo6_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				score += combo6_score;
				}
						
				combo_count = 0;
				// Static miss total, increased for background, black hole and ship clicks.
				miss_count = miss_count+1;
						
				// The miss effect and the −60 popup appear at z 2 at the click point.
				Instantiate(mrs,new Vector3(missx,missy,2f), Quaternion.identity);
						
				Instantiate(minus60_pref,new Vector3(missx,missy,2f), Quaternion.identity);
				}
			}
		}
		
		// The guard makes the win coroutine start only once, even though the condition stays true
		// on every following frame.
		if(lvl_enemy >= Mission_Clone_meteor.sum_enemy && time_out_on != 1){
			time_out_on = 1;
			StartCoroutine(time_out());//Переход в след. уровень

		}
		
		
		//Проиграли-------
		if(score <= -100 || timer_top ==0 || timer_top <0){
			// Loses immediately when the score drops to −100 or lower, or when the countdown
			// reaches zero or below. This check runs every frame, even while a win is pending.
			Application.LoadLevel("Loose");
		}
		
	}
	
	/// <summary>
	/// Rebuilds the label style on every GUI call, so the font size always follows the current
	/// resize value.
	/// </summary>
	void OnGUI() {//Отображение счета
		
		
	
		//Визуальное счет
		GUIStyle myScore = new GUIStyle();
		// Font size scales with screen width; 23 is the size at a width of 1000 pixels.
		myScore.fontSize = (int)(23*resize);//Размер букв
		myScore.normal.textColor = Color.white;//Цвет букв
		GUI.Label(new Rect(10,10, 150, 50), "Score: " + score, myScore);//Позиция визуальная места
		
		
		//Таймер
		GUI.Label(new Rect(Screen.width/5.5f,10, 150, 50), "Level time: " + (int)timer_top, myScore);//Позиция визуальная места
		
	}
	
	
	/// <summary>
	/// The two-second delay uses scaled time, so it stalls while the game is paused.
	/// </summary>
	IEnumerator time_out() {
		yield return new WaitForSeconds(2);
		// Stores the score in the static glscore so Start of the next level can restore it.
		glscore = score;//Запоминание счета при переходн в следующий уровень
		Application.LoadLevel("Win");
		
	}
	
	/// <summary>
	/// Settles a combo two seconds after a kill, using whatever combo_count holds at that moment.
	/// </summary>
	IEnumerator time_combo() {
		yield return new WaitForSeconds(2);
		// A count of 3, 4 or 5 pays 60, 80 or 100; 6 or more pays 120. Each payout shows a popup
		// at the last click point and plays the combo sound.
		if(combo_count == 3){
			Instantiate(combo3_pref, miss, Quaternion.identity);
			AudioSource.PlayClipAtPoint(combo_sound, transform.position);
			combo_count = 0;
			score += combo3_score;
			}
			if(combo_count == 4){
			Instantiate(combo4_pref, miss, Quaternion.identity);
			AudioSource.PlayClipAtPoint(combo_sound, transform.position);
			combo_count = 0;
			score += combo4_score;
			}
			if(combo_count == 5){
			Instantiate(combo5_pref, miss, Quaternion.identity);
			AudioSource.PlayClipAtPoint(combo_sound, transform.position);
			combo_count = 0;
			score += combo5_score;
			}
			// The else belongs to this last check only, so it also runs after a 3 to 5 payout.
			// Every path ends with combo_count at 0.
			if(combo_count >= 6){
			Instantiate(combo6_pref, miss, Quaternion.identity);
			AudioSource.PlayClipAtPoint(combo_sound, transform.position);
			combo_count = 0;
			score += combo6_score;
			}
		else{
		// Counts of 1 or 2 are dropped without any bonus.
		combo_count = 0;
		}
		
	}
	
}
