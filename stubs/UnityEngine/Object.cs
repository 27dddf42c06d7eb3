// Stand-in for the Unity engine's object model: a scene of named objects, their components and
// scripts. It is not the engine: no rendering, no physics, only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !IsDead(o); }

		static bool IsDead(Object o)
		{
			return o is null || o.destroyed || (o is Component c && !(c.gameObject is null) && c.gameObject.destroyed);
		}

		public static bool operator ==(Object a, Object b)
		{
			if (IsDead(a) || IsDead(b)) return IsDead(a) && IsDead(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object o ? this == o : false; }

		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj)
		{
			if (IsDead(obj)) return;
			obj.destroyed = true;
			if (obj is GameObject go)
				foreach (GameObject o in Scene.objects.ToArray())
					if (o == go || o.transform.IsChildOf(go.transform))
					{
						o.destroyed = true;
						Scene.objects.Remove(o);
					}
		}

		/// <summary>A copy of a prefab named "X(Clone)" put into the scene at the given pose.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Scene.objects.ToArray())
			{
				if (!go.activeSelf) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
					if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}
	}

	/// <summary>The scene: every live GameObject, and the names it would hold.</summary>
	public static class Scene
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<string> known = new HashSet<string>();

		/// <summary>Empties the scene (a new scene load).</summary>
		public static void Clear()
		{
			objects.Clear();
			known.Clear();
		}

		public static IList<GameObject> Objects { get { return objects.AsReadOnly(); } }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			AddComponent<Transform>();
			if (inScene)
			{
				Scene.objects.Add(this);
				Scene.known.Add(name);
			}
		}

		public bool activeSelf { get { return active; } }

		/// <summary>An active object of that name; a name the scene would hold and nothing has made
		/// yet gets a blank placeholder; "(Clone)" names exist only through Instantiate.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Scene.objects)
				if (go.name == name && go.active) return go;
			if (Scene.known.Contains(name) || name.EndsWith("(Clone)")) return null;
			return new GameObject(name);
		}

		public void SetActive(bool value) { active = value; }

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (GameObject go in Scene.objects.ToArray())
				if (go != this && go.transform.IsChildOf(transform)) go.active = state;
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public AudioSource audio { get { return BuiltIn<AudioSource>(); } }
		public GUITexture guiTexture { get { return BuiltIn<GUITexture>(); } }
		public Renderer renderer { get { return BuiltIn<Renderer>(); } }
		public Camera camera { get { return BuiltIn<Camera>(); } }
		public Rigidbody rigidbody { get { return BuiltIn<Rigidbody>(); } }

		T BuiltIn<T>() where T : Component, new()
		{
			return GetComponent<T>() ?? AddComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			if (type == typeof(AudioSource) || type == typeof(GUITexture))
				return (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(this, null);
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		/// <summary>Attaches a component. Null public fields of engine types are filled with blank
		/// placeholders named after the field, as the editor would have serialized them.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour)
			{
				foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (f.GetValue(c) != null) continue;
					if (f.FieldType == typeof(GameObject)) f.SetValue(c, new GameObject(f.Name));
					else if (f.FieldType == typeof(AudioSource)) f.SetValue(c, new GameObject(f.Name).audio);
					else if (f.FieldType == typeof(GUISkin)) f.SetValue(c, new GUISkin { name = f.Name });
					else if (f.FieldType == typeof(Texture)) f.SetValue(c, new Texture { name = f.Name });
				}
			}
			return c;
		}

		/// <summary>Calls the named method on every script of this object.</summary>
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour)) continue;
				foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				{
					if (m.Name != methodName) continue;
					int n = m.GetParameters().Length;
					if (n > 1 || (n == 1 && value == null)) continue;
					m.Invoke(c, n == 0 ? null : new object[] { value });
					received = true;
					break;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException(name, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject != null ? gameObject.name : base.name; } set { base.name = value; } }

		public Transform transform { get { return gameObject.transform; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		/// <summary>Steps the routine until it ends (no frame waits in the stand-in).</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) { }
			return new Coroutine();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;

		public Transform parent { get { return parentTransform; } set { parentTransform = value; } }

		public Vector3 forward
		{
			get
			{
				float x = rotation.x, y = rotation.y, z = rotation.z, w = rotation.w;
				return new Vector3(2f * (x * z + w * y), 2f * (y * z - w * x), 1f - 2f * (x * x + y * y));
			}
		}

		internal bool IsChildOf(Transform other)
		{
			for (Transform t = parentTransform; t != null; t = t.parentTransform)
				if (ReferenceEquals(t, other)) return true;
			return false;
		}

		/// <summary>The child of that name; a blank one is made the first time it is asked for.</summary>
		public Transform Find(string childName)
		{
			foreach (GameObject go in Scene.objects)
				if (go.name == childName && ReferenceEquals(go.transform.parentTransform, this)) return go.transform;
			GameObject child = new GameObject(childName, false);
			child.transform.parentTransform = this;
			child.transform.position = position;
			Scene.objects.Add(child);
			return child.transform;
		}
	}
}
