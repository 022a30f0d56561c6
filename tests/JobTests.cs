/*
 * Each test plays one job of the game through Host as a player would, by tapping, waiting and
 * dragging, and then checks the scene, the score, the labels, the saved prefs or the objects left.
 * Before Host.Start, a test sets Main_camera_script's static level and score, or prefs, and these
 * decide what the level holds. Most level tests then wait 1 s, so the enemies are on screen before
 * any tap. GameTest's Tap, Kill, PlayUntil and Place do the aiming, and Logged captures the error
 * stream, where the ad requests are checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of the game, as a player goes through it from the host.
public class JobTests : GameTest
{
	[Theory]
	[InlineData("Start", "trans")]
	[InlineData("Dost", "Dost")]
	[InlineData("Records", "Records")]
	public void Menu_buttons_open_their_scenes(string button, string scene)
	{
		Host.Start("Menu");
		Host.Click(button);
		Assert.Equal(scene, Scene);
	}

	[Fact]
	public void Menu_quit_ends_the_game()
	{
		Host.Start("Menu");
		Host.Click("Quit");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void Level_spawns_its_enemies_a_meteor_scores_20_and_Win_follows_the_last_by_2_s()
	{
		// Level 6 gives 1 shadow, 2 boss and 3 plain meteors. After the last kill the scene is
		// still trans at 1.9 s and is Win by 2.1 s.
		Main_camera_script.gllvl = 6;
		Host.Start("trans");
		Host.Wait(1);
		Assert.Equal((1, 2, 3), (Count("Shadow_enemy(Clone)"), Count("Boss_enemy(Clone)"), Count("Enemy(Clone)")));

		Host.Click("Enemy(Clone)");
		Assert.Contains("Score: 20", Host.Labels());
		Kill("Enemy(Clone)");
		Kill("Shadow_enemy(Clone)");
		Kill("Boss_enemy(Clone)");
		Host.Wait(1.9f);
		Assert.Equal("trans", Scene);
		Host.Wait(0.2f);
		Assert.Equal("Win", Scene);
	}

	[Fact]
	public void Background_tap_costs_60_and_a_miss_and_minus_100_loses()
	{
		// Each background tap costs 60, so the first leaves -60 and one miss. The second makes
		// -120, past -100, and Loose loads at once.
		Host.Start("trans");
		Host.Wait(1);
		Miss();
		Assert.Equal((-60, 1), (Main_camera_script.score, Main_camera_script.miss_count));
		Assert.Equal(1, Count("Minus60(Clone)"));
		Miss();
		Assert.Equal("Loose", Scene);
	}

	[Fact]
	public void Boss_meteor_cracks_at_the_first_tap_and_falls_at_the_second()
	{
		Main_camera_script.gllvl = 3;
		Host.Start("trans");
		Host.Wait(1);
		GameObject boss = GameObject.Find("Boss_enemy(Clone)");
		// The first tap swaps the Boss1 child for Boss1_tres and scores nothing. The second
		// destroys the boss, which then compares equal to null, and scores 20.
		Tap(boss);
		Assert.Null(boss.transform.Find("Boss1"));
		Assert.True(boss.transform.Find("Boss1_tres").active);
		Assert.Equal(0, Main_camera_script.score);
		Tap(boss);
		Assert.True(boss == null);
		Assert.Equal(20, Main_camera_script.score);
	}

	[Fact]
	public void Shadow_meteor_fades_out_and_in_and_a_tap_scores_20()
	{
		Main_camera_script.gllvl = 5;
		Host.Start("trans");
		Host.Wait(1);
		GameObject shadow = GameObject.Find("Shadow_enemy(Clone)");
		// 400 samples taken 0.05 s apart cover 20 s. The first negative alpha must come after the
		// first sample, and a later sample above 0.5 shows the meteor coming back.
		float[] alpha = Enumerable.Range(0, 400).Select(_ => { Host.Wait(0.05f); return shadow.renderer.material.color.a; }).ToArray();
		int faded = System.Array.FindIndex(alpha, a => a < 0);
		Assert.True(faded > 0 && alpha.Skip(faded).Any(a => a > 0.5f));
		Tap(shadow);
		Assert.Equal(20, Main_camera_script.score);
	}

	[Fact]
	public void Main_boss_blocks_until_the_rest_fall_then_takes_10_hits_and_falls_at_the_next()
	{
		Main_camera_script.gllvl = 50;
		Host.Start("trans");
		Host.Wait(1);
		Main_camera_script camera = GameObject.Find("Main Camera").GetComponent<Main_camera_script>();
		GameObject mainBoss = GameObject.Find("Main_boss_enemy(Clone)");
		// While other enemies remain, a tap on the main boss spawns a Block and does no damage.
		// Once they fall, ten taps count 1 to 10, and the eleventh destroys the boss.
		Tap(mainBoss);
		Assert.Equal((1, 0), (Count("Block(Clone)"), camera.main_boss_damage));

		Kill("Enemy(Clone)");
		Kill("Shadow_enemy(Clone)");
		Kill("Boss_enemy(Clone)");
		for (int hit = 1; hit <= 10; hit++)
		{
			Tap(mainBoss);
			Assert.Equal(hit, camera.main_boss_damage);
		}
		Assert.True(mainBoss != null);
		Tap(mainBoss);
		Assert.True(mainBoss == null);
		Host.Wait(2.1f);
		Assert.Equal("Win", Scene);
	}

	[Fact]
	public void Black_hole_and_ship_taps_cost_100_and_a_miss()
	{
		Main_camera_script.gllvl = 50;
		Main_camera_script.glscore = 1000;
		Host.Start("trans");
		Host.Wait(10.5f);
		// Starting from 1000, the black hole's tap leaves 900 and one miss. Level 3 again starts
		// from glscore 1000, so the ship's tap also leaves 900. It raises miss_count to 2 and
		// leaves a Ship_body in place of the ship.
		Host.Click("Black_hole(Clone)");
		Assert.Equal((900, 1), (Main_camera_script.score, Main_camera_script.miss_count));

		Main_camera_script.gllvl = 3;
		Host.Start("trans");
		for (int i = 0; i < 1500 && !GameObject.Find("Ship(Clone)"); i++) Host.Wait(0.02f);
		Host.Wait(0.3f);
		Tap(GameObject.Find("Ship(Clone)"));
		Assert.Equal((900, 2), (Main_camera_script.score, Main_camera_script.miss_count));
		Assert.Equal((0, 1), (Count("Ship(Clone)"), Count("Ship_body(Clone)")));
	}

	[Theory]
	[InlineData(3, 60)]
	[InlineData(4, 80)]
	[InlineData(5, 100)]
	[InlineData(6, 120)]
	public void Hits_within_2_s_add_their_combo(int hits, int bonus)
	{
		Main_camera_script.gllvl = 6;
		Host.Start("trans");
		Host.Wait(1);
		// Non-bosses sort first, because false orders before true. Level 6 has four of them, so
		// taps beyond four reach a boss whose first tap only cracks it, which gives kills =
		// min(hits, 4). For 6 hits the score is 80 at once and 80 + 120 = 200 after 2 s.
		foreach (GameObject enemy in All("Enemy(Clone)", "Shadow_enemy(Clone)", "Boss_enemy(Clone)").OrderBy(o => o.name.StartsWith("Boss")).Take(hits)) Tap(enemy);
		int kills = System.Math.Min(hits, 4);
		Assert.Equal(20 * kills, Main_camera_script.score);
		Host.Wait(2);
		Assert.Equal(20 * kills + bonus, Main_camera_script.score);
	}

	[Theory]
	[InlineData(2990, "add_clock", "2990 for 3000", "3010 for 5000")]
	[InlineData(4990, "add_horlazer", "4990 for 5000", "5010 for 10000")]
	[InlineData(9990, "add_krestlazer", "9990 for 10000", "10010 for 15000")]
	[InlineData(14990, "add_bomb", "14990 for 15000", null)]
	public void Weapon_unlocks_when_the_score_passes_its_threshold(int score, string weapon, string before, string after)
	{
		// Every weapon listed before this one is saved as unlocked; for add_horlazer only
		// add_clock is set.
		foreach (string earlier in new[] { "add_clock", "add_horlazer", "add_krestlazer" }.TakeWhile(w => w != weapon)) PlayerPrefs.SetInt(earlier, 1);
		Main_camera_script.glscore = score;
		Host.Start("trans");
		Host.Wait(1);
		Assert.Contains(before, Host.Labels());
		// The meteor's 20 takes 2990 to 3010, past 3000, and the label moves on to the next
		// threshold. After the bomb no label with " for " remains, so FirstOrDefault gives null.
		Host.Click("Enemy(Clone)");
		Host.Wait(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt(weapon));
		Assert.Equal(1, Count("Add_guns(Clone)"));
		Assert.Equal(after, Host.Labels().FirstOrDefault(l => l.Contains(" for ")));
	}

	[Fact]
	public void Stop_time_bonus_slows_time_to_0_3_for_2_s()
	{
		Host.Click(PlayUntil("Stop_t(Clone)", 3000).name);
		Host.Wait(0.04f);
		Assert.Equal(0.3f, Time.timeScale);
		// At scale 0.3, 2 s of game time take 2 / 0.3 ≈ 6.67 s of host time, and the 0.1 s after
		// that lets the scale come back to 1.
		Host.Wait(2 / 0.3f + 0.1f);
		Assert.Equal(1f, Time.timeScale);

		// The speed that the stop time kept is handed back at the next win only: each later win still adds 0.01.
		for (int win = 0; win < 2; win++)
		{
			Host.Start("Win");
			Host.Wait(0.02f);
		}
		// Two wins on top of 1 give 1.02, compared to four decimals because adding 0.01 is not
		// exact in float.
		Assert.Equal(1.02f, Enemy_sphere.glspeed, 4);
	}

	[Fact]
	public void Bomb_bonus_destroys_the_enemies_within_4_units()
	{
		Main_camera_script.stop_time_on = Main_camera_script.laser_on = Main_camera_script.laser2_on = 1;
		Vector3 at = PlayUntil("Bomba(Clone)", 15000).transform.position;
		// side points toward x = 0, so enemies placed 2 and 6 units from the bomb land on the
		// centre's side of it, and only the nearer lies within 4 units.
		float side = at.x > 0 ? -1 : 1;
		GameObject[] enemies = All("Enemy(Clone)", "Shadow_enemy(Clone)");
		GameObject near = Place(enemies[0], at.x + 2 * side, at.y), far = Place(enemies[1], at.x + 6 * side, at.y);
		int score = Main_camera_script.score;
		Host.Click("Bomba(Clone)");
		Assert.True(near == null && far != null && Main_camera_script.score >= score + 20);
		Assert.Equal(1, Count("Bomba1(Clone)"));
	}

	[Theory]
	[InlineData("Laser(Clone)", 5000)]
	[InlineData("Laser2(Clone)", 10000)]
	public void Laser_bonuses_destroy_the_enemies_in_their_row_and_the_cross_laser_in_its_column(string laser, int allscores)
	{
		Main_camera_script.stop_time_on = 1;
		Main_camera_script.laser_on = laser == "Laser2(Clone)" ? 1 : 0;
		Vector3 at = PlayUntil(laser, allscores).transform.position;
		// side and up point toward the centre. One enemy goes 5 units along the row, one 5 along
		// and 3 off it, and one 4.5 units along the column. Only the cross laser also clears the
		// column and leaves a Laser_vert.
		float side = at.x > 0 ? -1 : 1, up = at.y > 0 ? -1 : 1;
		GameObject[] enemies = All("Enemy(Clone)", "Shadow_enemy(Clone)");
		GameObject inRow = Place(enemies[0], at.x + 5 * side, at.y), off = Place(enemies[1], at.x + 5 * side, at.y + 3 * up);
		GameObject inColumn = Place(enemies[2], at.x, at.y + 4.5f * up);
		Host.Click(laser);
		Assert.True(inRow == null && off != null);
		Assert.Equal(laser == "Laser2(Clone)", inColumn == null);
		Assert.Equal(1, Count("Laser_goriz(Clone)"));
		Assert.Equal(laser == "Laser2(Clone)" ? 1 : 0, Count("Laser_vert(Clone)"));
	}

	[Fact]
	public void Pause_freezes_the_level_until_resume_or_close_and_its_menu_leads_on()
	{
		Host.Start("trans");
		Host.Wait(1);
		Host.Click("Paused");
		Vector3 enemy = GameObject.Find("Enemy(Clone)").transform.position;
		Host.Wait(1);
		// At time scale 0 the enemy's x does not move over the 1 s wait. After Paused(Clone) is
		// tapped, each menu waits a frame before its buttons are tapped.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(enemy.x, GameObject.Find("Enemy(Clone)").transform.position.x);
		Host.Click("Resume(Clone)");
		Assert.Equal((1f, 0, 1), (Time.timeScale, Count("Pause_menu(Clone)"), Count("Paused(Clone)")));
		Host.Click("Paused(Clone)");
		Host.Wait(0.02f);
		Host.Click("Paused_close(Clone)");
		Assert.Equal((1f, 0), (Time.timeScale, Count("Resume(Clone)")));
		Host.Click("Paused(Clone)");
		Host.Wait(0.02f);
		Host.Click("Records(Clone)");
		Assert.Equal("Records", Scene);

		Host.Start("trans");
		Host.Click("Paused");
		Host.Wait(0.02f);
		Host.Click("Quit(Clone)");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void Win_shows_and_saves_the_level_then_plays_the_next()
	{
		Main_camera_script.glscore = 100;
		Host.Start("trans");
		Host.Wait(1);
		// From 100, a miss (-60) and then a hit (+20) leave 60, with one hit in two taps for 50%
		// accuracy.
		Miss();
		Host.Click("Enemy(Clone)");
		string log = Logged(() => Host.Wait(2.1f));
		Assert.Contains("AdBuddiz: showAd", log);
		string[] labels = Host.Labels();
		// labels[1] is the level time, so it is left out here and matched by pattern below.
		Assert.Equal(new[] { "ACCURACY: 50%(RECORD)", "YOU WIN ! Score: 60", "Next level №2" }, labels.Where(l => !l.StartsWith("LEVEL TIME")));
		Assert.Matches(@"^LEVEL TIME: 1 s \d+ ms \(RECORD\)$", labels[1]);
		Assert.Equal((50f, 60), (PlayerPrefs.GetFloat("acc1"), PlayerPrefs.GetInt("allscores")));
		Assert.InRange(PlayerPrefs.GetFloat("lvl1"), 1f, 2f);

		Host.Click("Next level");
		Host.Wait(1);
		Assert.Equal(("trans", 2), (Scene, Count("Enemy(Clone)")));
	}

	[Fact]
	public void Lose_resets_the_level_and_score_requests_an_ad_and_leads_on()
	{
		Main_camera_script.gllvl = 5;
		Main_camera_script.glscore = 300;
		// Losing at level 5 with 300 puts the level back to 1 and the score to 0 within the first
		// frame.
		string log = Logged(() => { Host.Start("Loose"); Host.Wait(0.02f); });
		Assert.Contains("AdBuddiz: showAd", log);
		Assert.Contains("YOU LOOSE!", Host.Labels());
		Assert.Equal((1, 0), (Main_camera_script.gllvl, Main_camera_script.glscore));
		foreach (var (button, scene) in new[] { ("Start again", "trans"), ("Records", "Records") })
		{
			Host.Start("Loose");
			Host.Wait(0.02f);
			Host.Click(button);
			Assert.Equal(scene, Scene);
		}
		Host.Start("Loose");
		Host.Click("Quit");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void Records_list_each_played_level_scroll_with_a_drag_and_return_to_the_menu()
	{
		PlayerPrefs.SetFloat("lvl1", 12.34f);
		PlayerPrefs.SetFloat("acc1", 50);
		PlayerPrefs.SetFloat("lvl3", 7.5f);
		PlayerPrefs.SetFloat("acc3", 100);
		Host.Start("Records");
		Host.Wait(0.02f);
		// Level 2 was never saved, so only two lines are listed: 12.34 shows as 12 s 340 ms, 7.5
		// as 7 s 500 ms, and an empty label follows.
		Assert.Equal(new[] { "LVL №1: 12 s 340 ms 50%", "LVL №3: 7 s 500 ms 100%", "" }, Host.Labels());
		float top = GUI.drawn.First(d => d.text != null).position.y;
		Host.Drag(30);
		// GUI y counts from the top, so once the drag of 30 scrolls the list, the first label sits
		// at a smaller y.
		Assert.True(GUI.drawn.First(d => d.text != null).position.y < top);
		Host.Click("Return");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void Achievements_unblock_each_weapon_past_its_threshold_and_return_to_the_menu()
	{
		PlayerPrefs.SetInt("allscores", 5000);
		Host.Start("Dost");
		Host.Wait(0.02f);
		// allscores 5000 reaches the 3000 and 5000 thresholds, so two weapons show UNBLOCK and the
		// other two their scores.
		Assert.Equal(new[] { "[ UNBLOCK ]", "[ UNBLOCK ]", "[ 10000 scores ]", "[ 15000 scores ]" }, Host.Labels());
		Host.Click("Return");
		Assert.Equal("Menu", Scene);
	}

	[Theory]
	[InlineData(14, "fon1")]
	[InlineData(15, "fon2")]
	[InlineData(25, "fon3")]
	[InlineData(35, "fon4")]
	public void Background_texture_follows_the_level(int level, string texture)
	{
		Main_camera_script.gllvl = level;
		Host.Start("trans");
		Host.Wait(0.02f);
		// Level 14 still uses fon1 while level 15 already uses fon2.
		Assert.Equal(texture, GameObject.Find("Plane").renderer.material.mainTexture.name);
	}

	[Fact]
	public void Mission_counts_down_from_20_and_its_meteor_opens_Win()
	{
		Host.Start("Mission");
		Host.Wait(0.5f);
		Assert.Contains("Level time: 19", Host.Labels());
		Host.Click("Enemy(Clone)");
		Host.Wait(2.1f);
		Assert.Equal("Win", Scene);
	}

	[Fact]
	public void Records_and_achievements_survive_a_restart()
	{
		Main_camera_script.glscore = 2990;
		Host.Start("trans");
		Host.Wait(1);
		Host.Click("Enemy(Clone)");
		Host.Wait(2.1f);
		Assert.Equal("Win", Scene);

		// Load drops the prefs held in memory and rereads the file, so only what the win saved to
		// disk shows after the restart; 3010 unlocked add_clock.
		PlayerPrefs.Load();
		Host.Start("Records");
		Host.Wait(0.02f);
		Assert.StartsWith("LVL №1: 1 s", Host.Labels()[0]);
		Host.Start("Dost");
		Host.Wait(0.02f);
		Assert.Equal("[ UNBLOCK ]", Host.Labels()[0]);
	}
}
