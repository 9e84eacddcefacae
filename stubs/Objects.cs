// Stand-in for Unity's object model (UnityEngine): game objects, components, behaviours and the
// components that the scripts use. Sounds are printed as "[sound] CLIP".
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Marks the object; it goes at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).destroyed = true;
		}

		/// <summary>Clones the object with its components' fields as a new active root object.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in source.components)
			{
				if (component is Transform) continue;
				Component clone = component.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool activeSelf = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public Renderer renderer => GetComponent<Renderer>();

		public bool activeInHierarchy =>
			activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
				if (component is T found) return found;
			return null;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>Finds an active object by name.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && !o.destroyed && o.activeInHierarchy);
		}

		/// <summary>Calls the named method on every behaviour of this object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour) Engine.Send(component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

		internal virtual Component Clone() => (Component)MemberwiseClone();
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		internal override Component Clone()
		{
			MonoBehaviour clone = (MonoBehaviour)base.Clone();
			clone.awoken = clone.started = false;
			return clone;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public Vector3 up
		{
			get => rotation * Vector3.up;
			set => rotation = Quaternion.FromToRotation(Vector3.up, value);
		}

		/// <summary>Moves in local space.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	/// <summary>A trigger: a circle in x and y.</summary>
	public class Collider : Component
	{
		public float radius = 0.1f;
	}

	public class Material
	{
		public Color color = Color.white;

		public void SetColor(string propertyName, Color value)
		{
			color = value;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	/// <summary>A placeholder clip: it has only its name.</summary>
	public class AudioClip : Object
	{
	}

	/// <summary>A placeholder sprite: it has only its name.</summary>
	public class Sprite : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("[sound] " + clip.name);
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		/// <summary>The names of the bools that are on, for the host's screen.</summary>
		public IEnumerable<string> BoolsOn => bools.Where(b => b.Value).Select(b => b.Key);
	}
}
