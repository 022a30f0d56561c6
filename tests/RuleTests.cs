/*
 * Tests the game's rules by setting static fields on Main_camera_script and saved PlayerPrefs,
 * starting a scene through Host and advancing time with Host.Wait. Each test then checks scores,
 * scene names, screen labels or counts of spawned clones. The state is always set before
 * Host.Start or Host.Click, so the scene begins from it.
 */
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests : GameTest
{
	[Fact]
	public void A_miss_cashes_a_running_combo_at_once()
	{
		Main_camera_script.gllvl = 6;
		Host.Start("trans");
		Host.Wait(1);
		foreach (GameObject meteor in All("Enemy(Clone)")) Tap(meteor);
		Miss();
		// The score and a single combo display are checked straight after the miss, and the later
		// check shows that waiting adds nothing more.
		Assert.Equal((60, 1), (Main_camera_script.score, Count("Combo3(Clone)")));
		Host.Wait(2);
		Assert.Equal(60, Main_camera_script.score);
	}

	[Fact]
	public void No_bonus_appears_below_3000_saved_scores()
	{
		// Null means no stop-time bonus appeared at 2999 saved scores, and the next line rules out
		// the other bonus kinds.
		Assert.Null(PlayUntil("Stop_t(Clone)", 2999));
		Assert.Equal(0, Count("Bomba(Clone)") + Count("Laser(Clone)") + Count("Laser2(Clone)"));
	}

	[Fact]
	public void A_level_ends_when_its_last_meteors_fall_to_a_cross_laser_that_counts_one_of_them_twice()
	{
		Main_camera_script.stop_time_on = Main_camera_script.laser_on = 1;
		Vector3 at = PlayUntil("Laser2(Clone)", 10000).transform.position;
		Kill("Boss_enemy(Clone)");
		// Both signs point back toward the centre: a laser at x = 2 gives side -1, so the enemies
		// move to x = -3.
		float side = at.x > 0 ? -1 : 1, up = at.y > 0 ? -1 : 1;
		GameObject[] enemies = All("Enemy(Clone)", "Shadow_enemy(Clone)");
		foreach (GameObject enemy in enemies) Place(enemy, at.x + 5 * side, at.y);
		Place(enemies[0], at.x + 1.25f * side, at.y + 1.25f * up); // in reach of both the row's and the column's sweep
		Host.Click("Laser2(Clone)");
		Assert.Empty(All("Enemy(Clone)", "Shadow_enemy(Clone)"));
		Host.Wait(2.1f);
		Assert.Equal("Win", Scene);
	}

	[Fact]
	public void Win_marks_no_record_where_the_saved_bests_stand_and_keeps_the_best_total()
	{
		PlayerPrefs.SetFloat("acc1", 100);
		PlayerPrefs.SetFloat("lvl1", 0.5f);
		PlayerPrefs.SetInt("allscores", 500);
		Main_camera_script.miss_count = 1;
		Main_camera_script.time_lvl = 3;
		Main_camera_script.glscore = 60;
		Host.Start("Win");
		Host.Wait(0.02f);
		Assert.Equal(new[] { "ACCURACY: 50%", "LEVEL TIME: 3 s 0 ms ", "YOU WIN ! Score: 60", "Next level №2" }, Host.Labels());
		// The saved accuracy of 100, time of 0.5 and total of 500 are unchanged, so none of them
		// was overwritten.
		Assert.Equal((100f, 0.5f, 500), (PlayerPrefs.GetFloat("acc1"), PlayerPrefs.GetFloat("lvl1"), PlayerPrefs.GetInt("allscores")));
		Assert.Equal(1.01f, Enemy_sphere.glspeed);
	}

	[Fact]
	public void No_ad_is_requested_after_level_3()
	{
		Main_camera_script.gllvl = 3;
		Assert.DoesNotContain("AdBuddiz", Logged(() => { Host.Start("Win"); Host.Wait(0.02f); }));
	}

	[Fact]
	public void After_level_50_the_game_is_won_and_starts_again_at_level_1()
	{
		Main_camera_script.gllvl = 50;
		Host.Start("Win");
		Host.Wait(0.02f);
		Assert.Equal(new[] { "CONGRATULATIONS !!!", "YOU WIN THE GAME" }, Host.Labels());
		Host.Click("Next level");
		Host.Wait(1);
		Assert.Equal(("trans", 1, 1), (Scene, Main_camera_script.gllvl, Count("Enemy(Clone)")));
	}

	[Fact]
	public void Mission_is_lost_when_its_time_runs_out_or_its_score_falls_to_minus_100()
	{
		Host.Start("Mission");
		// The time limit is passed somewhere between 19.9 and 20.1 seconds.
		Host.Wait(19.9f);
		Assert.Equal("Mission", Scene);
		Host.Wait(0.2f);
		Assert.Equal("Loose", Scene);

		Host.Start("Mission");
		Host.Wait(1);
		// The test name says two misses are enough to bring a fresh mission's score to -100.
		Miss();
		Miss();
		Assert.Equal("Loose", Scene);
	}
}
