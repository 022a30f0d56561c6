// The host's part of a game's run, shared with the tests: it starts the game at a scene, steps the frames,
// taps, drags and reads what is on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	public const float FrameTime = 0.02f;

	public static void Start(string scene)
	{
		Engine.sceneBuilder = Scenes.Build;
		Application.quitRequested = false;
		Time.timeScale = 1;
		Engine.Load(scene);
	}

	public static void Click(float x, float y)
	{
		Input.Press(new Vector3(x, y, 0));
		Engine.Step(FrameTime);
	}

	// A tap at the first active object of that name; false where there is none.
	public static bool Click(string name)
	{
		GameObject target = GameObject.Find(name);
		if (!target) return false;
		Vector3 point = ScreenPoint(target);
		Click(point.x, point.y);
		return true;
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / FrameTime); i++) Engine.Step(FrameTime);
	}

	// One finger down, moved by dy pixels, then up: a frame each.
	public static void Drag(float dy)
	{
		foreach (var (phase, delta) in new[] { (TouchPhase.Began, 0f), (TouchPhase.Moved, dy), (TouchPhase.Ended, 0f) })
		{
			Input.Feed(new Touch { phase = phase, deltaPosition = new Vector2(0, delta) });
			Engine.Step(FrameTime);
		}
	}

	public static Vector3 ScreenPoint(GameObject o) => Camera.main.WorldToScreenPoint(o.transform.position);

	static IEnumerable<(string text, Texture image, Rect position)> DrawnLabels() => GUI.drawn.Where(d => d.text != null);

	public static string[] Labels() => DrawnLabels().Select(d => d.text).ToArray();

	// The scene's name, the last frame's labels at their top-left corner, and each tappable object with its screen
	// point, its texture and its alpha where it isn't 1; all points from the bottom-left, as click X Y takes them.
	public static string View()
	{
		StringBuilder view = new StringBuilder("scene " + Application.loadedLevelName + "\n");
		foreach (var (text, _, position) in DrawnLabels())
			view.Append($"label {position.x:0} {Screen.height - position.y:0} {text}\n");
		foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<Collider>()))
		{
			Vector3 point = ScreenPoint(o);
			view.Append($"object {o.name} {point.x:0} {point.y:0}");
			Renderer renderer = o.GetComponent<Renderer>();
			if (renderer)
			{
				Material material = renderer.material;
				if (material.mainTexture) view.Append(" texture " + material.mainTexture.name);
				if (material.color.a != 1) view.Append(" alpha " + material.color.a.ToString("0.00", CultureInfo.InvariantCulture));
			}
			view.Append("\n");
		}
		return view.ToString();
	}
}
