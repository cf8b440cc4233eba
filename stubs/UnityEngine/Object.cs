// A stand-in for the Unity engine, not the engine: objects, components, cloning and destruction.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }
		internal virtual bool alive => !destroyed;

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || !a.alive, bNull = (object)b == null || !b.alive;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static Object Instantiate(Object original) => Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, position, rotation);

		// Destroy takes effect at the end of the frame, or after t seconds of game time.
		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t)
		{
			if ((object)obj != null) Scene.destroyAt.Add((obj, Scene.now + t));
		}

		// The object (its whole GameObject) outlives the next LoadLevel.
		public static void DontDestroyOnLoad(Object target) => ((target as GameObject) ?? ((Component)target).gameObject).kept = true;

		static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			foreach (var pair in map)
				if (pair.Key is Component c) CopyFields(c, (Component)pair.Value, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position ?? source.transform.position;
			copy.transform.rotation = rotation ?? source.transform.rotation;
			// Only Awake runs on the clone's scripts here; Unity also calls OnEnable on the
			// enabled ones, which this stub never does.
			if (copy.live)
				foreach (var pair in map)
					(pair.Value as MonoBehaviour)?.Call("Awake");
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag };
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null) copy.transform.Attach(parent);
			foreach (var c in source.components.Where(c => !(c is Transform)))
				map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
			foreach (var child in source.transform.children)
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		// Public fields of scripts, and all settings of the built-in components, with references into the clone remapped.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || type.Assembly == typeof(Object).Assembly))
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out var mapped)) return mapped;
			// Only arrays get a new copy here. A List field of a script keeps pointing at the
			// original's list, while Unity gives the clone its own list.
			if (value is Array array)
			{
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			return value;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }
		internal override bool alive => !destroyed && go.alive;

		public T GetComponent<T>() where T : Component => go.GetComponent<T>();
		public Component GetComponent(string type) => go.GetComponent(type);
		public T GetComponentInChildren<T>() where T : Component => go.GetComponentInChildren<T>();
		public Renderer renderer => go.renderer;
		public Collider collider => GetComponent<Collider>();
		public Collider2D collider2D => go.collider2D;
		public Rigidbody2D rigidbody2D => go.rigidbody2D;
		public AudioSource audio => GetComponent<AudioSource>();
		public ParticleSystem particleSystem => go.particleSystem;
		public Light light => go.light;
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// Calls a message method, private or not, if this script has it.
		internal void Call(string method, object arg = null)
		{
			var key = (GetType(), method);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool asset, kept;
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			all.Add(this);
		}

		// In the scene: not destroyed, and not part of a prefab.
		internal bool live => alive && !transform.root.gameObject.asset;

		internal Component Attach(Component c)
		{
			c.go = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => all.FirstOrDefault(g => g.live && g.name == name);
		public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.live && g.tag == tag);

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public T GetComponentInChildren<T>() where T : Component =>
			GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = (T)Attach(new T());
			// As with clones, Awake is the only call here; Unity follows it with OnEnable.
			if (live) (c as MonoBehaviour)?.Call("Awake");
			return c;
		}

		// Calls the method on every script of this object that has it.
		public void SendMessage(string methodName, object value = null)
		{
			// When no script has the method nothing happens here, whereas Unity's SendMessage by
			// default logs an error for a missing receiver.
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
		}

		public Renderer renderer => GetComponent<Renderer>();
		public Collider2D collider2D => GetComponent<Collider2D>();
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public Light light => GetComponent<Light>();
	}
}
