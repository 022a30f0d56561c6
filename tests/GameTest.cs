using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays through the host's scenes, with its own prefs file, a fixed seed and the game's statics reset.
public abstract class GameTest : IDisposable
{
	readonly string prefsFile = Path.GetTempFileName();

	protected GameTest()
	{
		// Set before Load, so each test reads its own fresh temp file.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		PlayerPrefs.Load();
		// A fixed seed makes spawn delays and other draws repeat from run to run.
		UnityEngine.Random.seed = 3;
		Main_camera_script.gllvl = 1;
		Main_camera_script.glscore = 0;
		Main_camera_script.miss_count = 0;
		Main_camera_script.stop_time_on = Main_camera_script.bomb_on = Main_camera_script.laser_on = Main_camera_script.laser2_on = 0;
		Mission_Main_camera.glscore = 0;
		Enemy_sphere.glspeed = 1;
		Stop_time1.Return_glspeed = 0;
	}

	public void Dispose() => File.Delete(prefsFile);

	protected static string Scene => Application.loadedLevelName;

	protected static int Count(string name) => Engine.objects.Count(o => o.name == name);

	protected static GameObject[] All(params string[] names) => Engine.objects.Where(o => names.Contains(o.name)).ToArray();

	// Taps the object once no other stands in front of it.
	protected static void Tap(GameObject o)
	{
		Vector3 point = Host.ScreenPoint(o);
		// Waits up to 500 frames for the object to be the first hit, then clicks where it is
		// anyway.
		for (int i = 0; i < 500 && !(Physics.Raycast(Camera.main.ScreenPointToRay(point), out RaycastHit hit, 100) && hit.transform.gameObject == o); i++)
		{
			Engine.Step(Host.FrameTime);
			point = Host.ScreenPoint(o);
		}
		Host.Click(point.x, point.y);
	}

	// A tap on the background, in the corner that no enemy reaches.
	protected static void Miss() => Host.Click(2, 718);

	protected static void Kill(string name)
	{
		// Up to 100 taps, since a boss meteor takes two to fall.
		for (int i = 0; i < 100 && GameObject.Find(name); i++) Tap(GameObject.Find(name));
	}

	// Taps the enemies of a 49-enemy level, bosses first, with that "allscores" saved, until the bonus shows or none is left.
	protected static GameObject PlayUntil(string bonus, int allscores)
	{
		PlayerPrefs.SetInt("allscores", allscores);
		Main_camera_script.gllvl = 49;
		Host.Start("trans");
		Host.Wait(1);
		GameObject enemy;
		// Ordering on !StartsWith puts bosses first, because false sorts before true.
		for (int i = 0; i < 200 && !GameObject.Find(bonus)
			&& (enemy = All("Boss_enemy(Clone)", "Enemy(Clone)", "Shadow_enemy(Clone)").OrderBy(o => !o.name.StartsWith("Boss")).FirstOrDefault()); i++)
			Tap(enemy);
		return GameObject.Find(bonus);
	}

	// Moves a meteor to where a test needs it; the camera's tap is handled before the meteor moves in its frame.
	protected static GameObject Place(GameObject enemy, float x, float y)
	{
		enemy.transform.position = new Vector3(x, y, 0);
		return enemy;
	}

	protected static string Logged(Action play)
	{
		TextWriter error = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);
		try { play(); }
		finally { Console.SetError(error); }
		return log.ToString();
	}
}
