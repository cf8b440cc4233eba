// A stand-in for the Unity engine, not the engine: time, input, levels, saved prefs, and the frame loop
// that the host (the example or a test) runs in place of the engine's player.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Fixed at 1/60 in this stub and blind to timeScale; in Unity deltaTime is the measured
		/// length of the last frame, scaled by Time.timeScale.
		/// </summary>
		public static float deltaTime => 1 / 60f;
		/// <summary>
		/// Read-only here and tied to deltaTime; Unity's fixedDeltaTime is a settable step of its
		/// own, 0.02 seconds by default.
		/// </summary>
		public static float fixedDeltaTime => deltaTime; // one FixedUpdate a frame
		public static float timeScale = 1;
	}

	public enum KeyCode { Q, W, A, S, D, E, X, Space }

	// Input is set by the host: keys held, axes, joystick names and the mouse position.
	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static string[] joysticks = new string[0];
		public static Vector3 mousePosition { get; set; }

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
		public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && before.Contains(key);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
		public static string[] GetJoystickNames() => joysticks;

		public static void SetKey(KeyCode key, bool down)
		{
			if (down) held.Add(key); else held.Remove(key);
		}
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;
		public static void SetJoystickNames(params string[] names) => joysticks = names;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static string loadedLevelName = "";
		public static bool quitRequested;
		internal static bool loading;

		// The scene's objects are unloaded at the end of the frame; the host builds the next scene.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			loading = true;
		}
		public static void Quit() => quitRequested = true;
	}

	// Kept in memory.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Physics2D
	{
		internal static HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();
		public static void IgnoreCollision(Collider2D a, Collider2D b) { ignored.Add((a, b)); ignored.Add((b, a)); }
		public static bool GetIgnoreCollision(Collider2D a, Collider2D b) => ignored.Contains((a, b));
	}

	// The host's part of the engine: prefabs, frames and a clean start.
	public static class Scene
	{
		internal static double now;
		internal static List<(Object obj, double at)> destroyAt = new List<(Object, double)>();

		// An object kept out of the scene, as a prefab asset is: not run, not found, cloned live.
		public static GameObject Prefab(string name) => new GameObject(name) { asset = true };

		static List<MonoBehaviour> Behaviours() =>
			GameObject.all.Where(g => g.live).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		static void Run(List<MonoBehaviour> scripts, string method)
		{
			foreach (var b in scripts)
				if (b.started && b.enabled && b.alive && b.gameObject.live) b.Call(method);
		}

		// One frame: Start, FixedUpdate, the Rigidbody2D step, Update, then the end of the frame.
		public static void Frame()
		{
			foreach (var b in Behaviours().Where(b => b.enabled && !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			Run(Behaviours(), "FixedUpdate");
			foreach (var body in GameObject.all.Where(g => g.live).SelectMany(g => g.components.OfType<Rigidbody2D>()).ToList())
				body.Step(Time.deltaTime);
			Run(Behaviours(), "Update");
			now += Time.deltaTime;
			foreach (var d in destroyAt.Where(d => d.at <= now + 1e-9).ToList())
			{
				destroyAt.Remove(d);
				Remove(d.obj);
			}
			if (Application.loading)
			{
				Application.loading = false;
				foreach (var g in GameObject.all.Where(g => g.live && g.transform.parent == null && !g.kept).ToList()) Remove(g);
			}
			Input.before = new HashSet<KeyCode>(Input.held);
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		static void Remove(Object obj)
		{
			if (obj is GameObject g)
			{
				foreach (var child in g.transform.children.ToList()) Remove(child.gameObject);
				g.transform.parentT?.children.Remove(g.transform);
				g.destroyed = true;
				GameObject.all.Remove(g);
			}
			else if (obj is Component c && !(c is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		// An empty scene, as each test starts from.
		public static void Clear()
		{
			foreach (var g in GameObject.all) g.destroyed = true;
			GameObject.all.Clear();
			destroyAt.Clear();
			now = 0;
			Time.timeScale = 1;
			Input.held.Clear();
			Input.before.Clear();
			Input.axes.Clear();
			Input.joysticks = new string[0];
			Input.mousePosition = Vector3.zero;
			Application.targetFrameRate = -1;
			Application.loadedLevelName = "";
			Application.quitRequested = false;
			Application.loading = false;
			PlayerPrefs.DeleteAll();
			Physics2D.ignored.Clear();
		}
	}
}
