// A stand-in for the Unity engine, not the engine: the built-in components. No physics solver, renderer,
// animation or audio engine: they keep the state the scripts set, and the host reads it or acts for them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float drag;
		public float mass = 1;
		Vector2 force;

		public void AddForce(Vector2 f) => force += f;

		// One physics step: forces, drag, then motion; no gravity.
		internal void Step(float dt)
		{
			velocity += force * (dt / mass);
			velocity *= 1 / (1 + drag * dt);
			force = Vector2.zero;
			transform.position += (Vector3)(velocity * dt);
		}
	}

	public class Collider2D : Behaviour { }

	public class Collider : Behaviour { }

	public class Collision2D
	{
		public Collision2D(GameObject gameObject) { this.gameObject = gameObject; }
		public GameObject gameObject { get; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class LineRenderer : Renderer
	{
		Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
		public Vector3 GetPosition(int index) => positions[index];
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public float volume = 1;
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) => state == name;
	}

	// Keeps the parameters the scripts set; the host plays the state that Unity's animation would reach.
	public class Animator : Behaviour
	{
		[NonSerialized] Dictionary<string, object> parameters = new Dictionary<string, object>();
		string state = "";

		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetInteger(string name, int value) => parameters[name] = value;
		public void SetFloat(string name, float value) => parameters[name] = value;
		public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
		public int GetInteger(string name) => parameters.TryGetValue(name, out var v) ? (int)v : 0;
		public float GetFloat(string name) => parameters.TryGetValue(name, out var v) ? (float)v : 0;
		public void Play(string stateName) => state = stateName;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { state = state };
	}

	// Keeps the collisions the host records for its particles.
	public class ParticleSystem : Component
	{
		public struct CollisionEvent
		{
			public Vector3 intersection;
			internal GameObject other;
		}

		public float emissionRate = 10;
		[NonSerialized] List<CollisionEvent> events = new List<CollisionEvent>();

		public void AddCollisionEvent(GameObject other, Vector3 intersection) =>
			events.Add(new CollisionEvent { other = other, intersection = intersection });
		public int safeCollisionEventSize => events.Count;

		public int GetCollisionEvents(GameObject go, CollisionEvent[] collisionEvents)
		{
			var mine = events.Where(e => e.other == go).Take(collisionEvents.Length).ToArray();
			mine.CopyTo(collisionEvents, 0);
			return mine.Length;
		}
	}

	public class Camera : Behaviour
	{
		// The live camera tagged MainCamera.
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

		// A plain orthographic mapping in the camera's own frame: 60 pixels a unit, the camera at the centre of an 800 x 600 screen.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 d = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(400 + d.x * 60, 300 + d.y * 60, d.z);
		}
	}
}
