// Stand-in of Unity's engine: the frame loop, coroutines, destroys and level loads, time, screen and application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// Host-side: what Unity's player does; the host registers its scene builder and steps the frames.
	public static class Engine
	{
		public static Action<string> sceneBuilder;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(GameObject obj, double due)> destroys = new List<(GameObject, double)>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static double now;
		static int frame;
		internal static string pendingLevel;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int frame;
		}

		// Takes an object and its children out of the scene: a prefab.
		public static GameObject Prefab(GameObject template)
		{
			objects.Remove(template);
			foreach (Transform child in template.transform.children) Prefab(child.gameObject);
			return template;
		}

		// Every scene object is destroyed, then the builder makes the named scene.
		public static void Load(string name)
		{
			foreach (GameObject o in objects.ToList()) DestroyNow(o);
			destroys.Clear();
			routines.Clear();
			pendingLevel = null;
			Application.loadedLevelName = name;
			sceneBuilder(name);
		}

		public static void Step(float dt)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			Send("FixedUpdate");
			Send("Update");
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner) routines.Remove(r);
				else if (r.frame < frame && now + 1e-4 >= r.resumeAt && !Advance(r)) routines.Remove(r);
			}
			GUI.drawn.Clear();
			Send("OnGUI");
			foreach (var d in destroys.Where(d => now + 1e-4 >= d.due).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.obj);
			}
			Input.EndFrame();
			if (pendingLevel != null) Load(pendingLevel);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Advance(r)) routines.Add(r);
		}

		static bool Advance(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			r.frame = frame;
			r.resumeAt = now + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			return true;
		}

		static List<MonoBehaviour> Behaviours() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started)) Call(b, message);
		}

		static void Call(MonoBehaviour b, string message)
		{
			if (!b.gameObject.activeInHierarchy) return;
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		static void DestroyNow(GameObject o)
		{
			if (o.destroyed) return;
			foreach (Transform child in o.transform.children.ToList()) DestroyNow(child.gameObject);
			o.transform.Detach();
			o.destroyed = true;
			foreach (Component c in o.components) c.destroyed = true;
			objects.Remove(o);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 and settable in this stub, unlike Unity, where both report the real
		/// display and are read-only.
		/// </summary>
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		public static bool quitRequested; // host-side: set by Quit, the host then ends

		/// <summary>
		/// Always Android in this stub, unlike Unity, which reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		/// <summary>
		/// Only raises a flag here, which the host checks after each command, unlike Unity, which
		/// shuts the player down.
		/// </summary>
		public static void Quit() => quitRequested = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);

		/// <summary>
		/// Draws nothing in this stub, unlike Unity, which shows the ray in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}
}
