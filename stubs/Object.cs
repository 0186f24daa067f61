// A plain stand-in for the Unity engine's objects, not the real thing: only the members that the
// game's scripts, the example and the tests call.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		internal virtual bool IsDestroyed { get { return destroyed; } }

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool aNull = ReferenceEquals (a, null) || a.IsDestroyed, bNull = ReferenceEquals (b, null) || b.IsDestroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name; }

		public static Object Instantiate (Object original) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> copies = new Dictionary<object, object> ();
			GameObject copy = source.Copy (copies);
			copy.name = source.name + "(Clone)";
			foreach (object c in copies.Values) {
				for (System.Type t = c.GetType (); t != typeof(Object); t = t.BaseType) {
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue (c);
						if (value != null && copies.ContainsKey (value)) f.SetValue (c, copies [value]);
					}
				}
			}
			Engine.objects.AddRange (copy.Tree ());
			foreach (GameObject o in copy.Tree ())
				foreach (Component c in o.components) Engine.Send (c, "Awake");
			return (Object)copies [original];
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Object copy = Instantiate (original);
			Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj) { Destroy (obj, 0); }
		public static void Destroy (Object obj, float t) { Engine.destroys.Add (new KeyValuePair<Object, float> (obj, Time.time + t)); }

		public static void DontDestroyOnLoad (Object target) {
			GameObject o = target as GameObject ?? ((Component)target).gameObject;
			o.transform.Root ().gameObject.kept = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool prefab, kept;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			Engine.objects.Add (this);
		}

		internal bool IsLive { get { return !destroyed && !transform.Root ().gameObject.prefab; } }

		public T AddComponent<T> () where T : Component, new() { return (T)AddComponent (typeof(T)); }

		public Component AddComponent (System.Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (r.type) == null) AddComponent (r.type);
			Component c = (Component)System.Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (IsLive) Engine.Send (c, "Awake");
			return c;
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof(T)); }

		public Component GetComponent (System.Type type) {
			return components.Find (c => type.IsInstanceOfType (c));
		}

		// Calls the named method, private ones too, on each component.
		public void SendMessage (string methodName) {
			bool received = false;
			foreach (Component c in components.ToArray ()) received |= Engine.Send (c, methodName);
			if (!received) Debug.Log ("SendMessage " + methodName + " has no receiver on " + name);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Camera camera { get { return GetComponent<Camera> (); } }

		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.IsLive && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.Find (o => o.IsLive && o.tag == tag);
		}

		internal IEnumerable<GameObject> Tree () {
			yield return this;
			foreach (Transform child in transform.children)
				foreach (GameObject o in child.gameObject.Tree ()) yield return o;
		}

		internal GameObject Copy (Dictionary<object, object> copies) {
			GameObject copy = new GameObject (name);
			Engine.objects.Remove (copy);
			copy.tag = tag;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			copies [this] = copy;
			copies [transform] = copy.transform;
			foreach (Component c in components) {
				Component cc = c.Clone ();
				cc.gameObject = copy;
				copy.components.Add (cc);
				copies [c] = cc;
			}
			foreach (Transform child in transform.children) {
				Transform t = child.gameObject.Copy (copies).transform;
				t.parent = copy.transform;
				t.localPosition = child.localPosition;
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;

		internal override bool IsDestroyed { get { return ReferenceEquals (gameObject, null) || gameObject.destroyed; } }

		internal Component Clone () {
			Component c = (Component)MemberwiseClone ();
			c.started = false;
			return c;
		}

		public virtual Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Renderer renderer { get { return gameObject.renderer; } }
	}

	public class MonoBehaviour : Component {
	}

	// Position, rotation and scale; a child's position follows its parent's.
	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		private Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public override Transform transform { get { return this; } }

		public Vector3 position {
			get { return ReferenceEquals (parentTransform, null) ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = ReferenceEquals (parentTransform, null) ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				if (!ReferenceEquals (parentTransform, null)) parentTransform.children.Remove (this);
				parentTransform = value;
				if (!ReferenceEquals (value, null)) value.children.Add (this);
				position = p;
			}
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }

		public void Rotate (Vector3 eulerAngles) { this.eulerAngles = this.eulerAngles + eulerAngles; }

		internal Transform Root () { return ReferenceEquals (parentTransform, null) ? this : parentTransform.Root (); }
	}

	[System.AttributeUsage (System.AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : System.Attribute {
		public readonly System.Type type;
		public RequireComponent (System.Type type) { this.type = type; }
	}

	[System.AttributeUsage (System.AttributeTargets.Field)]
	public class SerializeField : System.Attribute {
	}
}
