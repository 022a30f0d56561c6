// Stand-in of Unity's engine: objects, the scene's GameObjects and the components the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		static bool Alive(Object o) => (object)o != null && !o.destroyed;

		// As in Unity, a destroyed object equals null and is false.
		public static implicit operator bool(Object o) => Alive(o);

		public static bool operator ==(Object a, Object b)
		{
			if ((object)a == null || (object)b == null) return !Alive(a) && !Alive(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => other is Object o ? this == o : other == null && !Alive(this);

		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Clone(source, null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (original is GameObject) return copy;
			return copy.components[source.components.IndexOf((Component)original)];
		}

		static GameObject Clone(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name) { active = source.active };
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			for (int i = 1; i < source.components.Count; i++)
			{
				Component component = source.components[i].Copy();
				component.gameObject = copy;
				copy.components.Add(component);
			}
			foreach (Transform child in source.transform.children) Clone(child.gameObject, copy.transform);
			return copy;
		}

		public static void Destroy(Object obj, float t = 0)
		{
			// Only a GameObject is queued for destruction here, and a component passed in is
			// ignored, where Unity removes that component from its object.
			if (obj is GameObject gameObject) Engine.destroys.Add((gameObject, Engine.now + t));
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public Collider collider => gameObject.GetComponent<Collider>();
		public bool active { get => gameObject.active; set => gameObject.active = value; }

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Transform : Component
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Setting the parent keeps the world position and rotation, as in Unity.
		public Transform parent
		{
			get => _parent;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				_parent?.children.Remove(this);
				_parent = value;
				_parent?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// Scale plays no part here, since localPosition is turned only by the parent's
			// rotation, where Unity's world position also multiplies it by the parents' scale.
			get => _parent == null ? localPosition : _parent.position + _parent.rotation * localPosition;
			set => localPosition = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * (value - _parent.position);
		}

		public Quaternion rotation
		{
			get => _parent == null ? localRotation : _parent.rotation * localRotation;
			set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
		}

		public Vector3 right => rotation * new Vector3(1, 0, 0);
		public Vector3 up => rotation * new Vector3(0, 1, 0);
		public Vector3 forward => rotation * Vector3.forward;

		public void Translate(Vector3 translation) => position += rotation * translation;

		/// <summary>
		/// Only a direct child with exactly this name is found here, so a path with '/' finds
		/// nothing, where Unity's Transform.Find follows such a path down.
		/// </summary>
		public Transform Find(string name) => children.Find(c => c.name == name);

		internal void Detach() => _parent?.children.Remove(this);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public class Texture : Object { }

	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color, mainTexture = material.mainTexture };
			return copy;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 force; // host-side: what AddForce recorded; nothing is simulated

		public void AddForce(Vector3 force) => this.force += force;
	}

	public class ParticleSystem : Component
	{
		public float duration = 1;
		double born;

		/// <summary>
		/// Alive here means only that fewer than duration seconds have passed since Copy set born,
		/// where Unity's IsAlive reports whether the system still emits or has live particles.
		/// </summary>
		public bool IsAlive() => Engine.now - born < duration;

		internal override Component Copy()
		{
			ParticleSystem copy = (ParticleSystem)base.Copy();
			copy.born = Engine.now;
			return copy;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { } // no sound device
	}
}
