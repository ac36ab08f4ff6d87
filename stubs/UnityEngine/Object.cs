// Stand-in for the Unity engine (UnityEngine.dll): the object tree and the scripts' lifecycle as
// Unity runs them, with no rendering, physics or sound output. Host.cs drives its frames.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = original.Copy(map);
			foreach (Object o in map.Values)
			{
				if (o is Component c)
					c.Remap(map);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (copy.activeSelf)
				copy.Wake();
			return copy;
		}

		/// <summary>
		/// Destruction happens at once, unlike Unity, which completes it after the current Update
		/// loop.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			obj.Destroy();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			T[] found = FindObjectsOfType<T>();
			return found.Length > 0 ? found[0] : null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var found = new List<T>();
			foreach (GameObject go in GameObject.all)
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components)
				{
					if (c is T t)
						found.Add(t);
				}
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			all.Add(this);
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Wake();
			else if (was && !activeInHierarchy)
				Sleep();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b)
				b.Wake();
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T t)
					return t;
			}
			return default(T);
		}

		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
				found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			return found;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in all)
			{
				if (go.activeInHierarchy && go.name == name)
					return go;
			}
			return null;
		}

		/// <summary>
		/// Calls the method of that name, private ones included, on every script of an active object.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy)
				return;
			// A message no script defines is ignored silently, while Unity's SendMessage by
			// default logs an error when there is no receiver.
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour b)
					Host.Send(b, methodName, value);
			}
		}

		// Awake and OnEnable for this object, now active in the hierarchy, and its active children.
		internal void Wake()
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour b)
					b.Wake();
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.activeInHierarchy)
					child.gameObject.Wake();
			}
		}

		internal void Sleep()
		{
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour b)
					b.Sleep();
			}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Sleep();
		}

		internal void Destroy()
		{
			if (destroyed)
				return;
			Sleep();
			Forget();
			transform.parent = null;
		}

		void Forget()
		{
			destroyed = true;
			all.Remove(this);
			foreach (Component c in components)
				c.destroyed = true;
			foreach (Transform child in transform.children)
				child.gameObject.Forget();
		}

		internal GameObject Copy(Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.position = transform.position;
			copy.transform.eulerAngles = transform.eulerAngles;
			copy.transform.localScale = transform.localScale;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component c in components)
			{
				Component cc = c.Clone();
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(map).transform.parent = copy.transform;
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Clone()
		{
			return (Component)MemberwiseClone();
		}

		// Points the copy's references to objects of the copied hierarchy at their copies.
		internal void Remap(Dictionary<Object, Object> map)
		{
			for (System.Type t = GetType(); t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(this);
					if (value is Object o && map.TryGetValue(o, out Object copy))
						f.SetValue(this, copy);
					if (value is Object[] list)
					{
						list = (Object[])list.Clone();
						for (int i = 0; i < list.Length; i++)
						{
							if ((object)list[i] != null && map.TryGetValue(list[i], out copy))
								list[i] = copy;
						}
						f.SetValue(this, list);
					}
				}
			}
		}
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 angles;

		/// <summary>
		/// A plain field, so moving a parent does not move its children, unlike Unity, where
		/// position is in world space and children follow their parent.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 eulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		public Quaternion rotation
		{
			get { return new Quaternion { eulerAngles = angles }; }
			set { eulerAngles = value.eulerAngles; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void LookAt(Transform target)
		{
			double dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
			double degrees = 180 / System.Math.PI;
			eulerAngles = new Vector3((float)(-System.Math.Atan2(dy, System.Math.Sqrt(dx * dx + dz * dz)) * degrees), (float)(System.Math.Atan2(dx, dz) * degrees), 0);
		}

		public void Rotate(float x, float y, float z)
		{
			eulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);
		}

		static float Wrap(float degrees)
		{
			return (degrees % 360 + 360) % 360;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (this is MonoBehaviour b)
				{
					if (value)
						b.Wake();
					else
						b.Sleep();
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;

		public void Invoke(string methodName, float time)
		{
			Host.Invoke(this, methodName, time);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Host.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		internal void Wake()
		{
			if (!gameObject.activeInHierarchy)
				return;
			if (!awoken)
			{
				awoken = true;
				Host.Send(this, "Awake");
			}
			if (enabled && !live && gameObject.activeInHierarchy)
			{
				live = true;
				Host.Send(this, "OnEnable");
			}
		}

		internal void Sleep()
		{
			if (!live)
				return;
			live = false;
			Host.Send(this, "OnDisable");
			// Coroutines stop here even when only enabled is turned off. Unity stops them when the
			// object is deactivated, but not when the script alone is disabled.
			Host.StopCoroutines(this);
		}

		internal override Component Clone()
		{
			var copy = (MonoBehaviour)base.Clone();
			copy.awoken = copy.live = copy.started = false;
			return copy;
		}
	}
}
