// Stand-in for Unity's UnityEngine: the object model (Object, GameObject, Component, Transform,
// MonoBehaviour) over the one scene that Engine runs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			// Only a GameObject is queued for removal and anything else is ignored here, unlike
			// Unity, where Destroy also removes a single component.
			if (obj is GameObject go && !Engine.destroyed.Contains(go))
			{
				Engine.destroyed.Add(go);
			}
		}

		// Copies the object with its components and their field values; the copy starts next frame.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name) { tag = source.tag };
			foreach (Component c in source.components.Skip(1))
			{
				Component clone = c.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.localScale = source.transform.localScale;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			copy.transform.position = position;
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.scene.SelectMany(go => go.GetComponents<T>()).ToArray();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.scene.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(go => go.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(System.Type type)
		{
			Component c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Calls the named message on each script of this object.
		public void SendMessage(string methodName)
		{
			// A method name with no receiver is skipped silently here, whereas Unity's SendMessage
			// logs an error by default when nothing receives it.
			foreach (MonoBehaviour m in GetComponents<MonoBehaviour>())
			{
				m.Message(methodName);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return gameObject.GetComponents<T>();
		}

		internal virtual Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		// No parenting, so local and world positions are one.
		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}

		// Calls a message method (private or public) by name, as Unity does, while the object is in the scene.
		internal void Message(string methodName, params object[] args)
		{
			if (!Engine.scene.Contains(gameObject))
			{
				return;
			}
			var method = GetType().GetMethod(methodName,
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (method != null && method.GetParameters().Length == args.Length)
			{
				method.Invoke(this, System.Reflection.BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}
}
