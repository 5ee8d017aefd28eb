// Stand-in for the Unity engine (not the engine): objects, game objects, components and behaviours,
// doing their work plainly for the host in example/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// False for null and for a destroyed object, as in Unity.
		public static implicit operator bool (Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		// Clones the object of a game object or component (a prefab is an object kept outside the scene).
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			// The clone always starts active here, whatever the source's state, whereas Unity
			// gives an inactive original an inactive clone.
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			// The rotation argument is ignored in this stub, unlike Unity, which applies it to the
			// clone.
			copy.transform.position = position;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components.Skip(1))
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.Add(clone);
			}
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		public static void Destroy (Object obj)
		{
			Destroy(obj, 0);
		}

		// Takes effect at the end of the frame t seconds from now.
		public static void Destroy (Object obj, float t)
		{
			Engine.doomed.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
		}

		public static void DontDestroyOnLoad (Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		public static T FindObjectOfType<T> () where T : Component
		{
			return Engine.objects.Where(go => go.activeSelf).Select(go => go.GetComponent<T>()).FirstOrDefault(found => found != null);
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			Engine.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent (Type type)
		{
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(require.type.IsInstanceOfType))
					AddComponent(require.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			Add(component);
			return component;
		}

		internal void Add (Component component)
		{
			components.Add(component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour == null)
				return;
			behaviour.awoken = behaviour.started = false;
			behaviour.routines = new List<Routine>();
			if (activeSelf && !Engine.loading)
				Engine.Wake(behaviour);
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public void SetActive (bool value)
		{
			if (activeSelf == value)
				return;
			activeSelf = value;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				if (value)
					Engine.Wake(behaviour);
				else
				{
					behaviour.routines.Clear();
					if (behaviour.enabled)
						Engine.Send(behaviour, "OnDisable");
				}
			}
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find(go => go.activeSelf && go.name == name);
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.Find(go => go.activeSelf && go.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here, so setting it sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Routine> routines = new List<Routine>();

		// Runs the routine to its first yield now; the engine resumes it after Update.
		public void StartCoroutine (IEnumerator routine)
		{
			Routine started = new Routine { body = routine };
			routines.Add(started);
			Engine.Resume(this, started);
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));
		}
	}

	class Routine
	{
		public IEnumerator body;
		public float until;
		public int frame;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type type;

		public RequireComponent (Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public class ExecuteInEditMode : Attribute {}

	public class HideInInspector : Attribute {}
}
