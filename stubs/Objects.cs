// Stand-in for the game engine's object model (UnityEngine): game objects, components, transforms
// and the value types the scripts use. Not the engine: only the members the scripts call, so that
// they run without it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>A destroyed object counts as false, as in the engine.</summary>
		public static implicit operator bool (Object o) => o != null && !o.destroyed;

		public static void Destroy (Object o, float delay = 0f)
		{
			// Destroy with no delay removes the object at once in this stub; Unity waits until the
			// end of the current frame.
			if (delay > 0f)
				Engine.delayed.Add((o, delay));
			else
				Engine.Destroy(o);
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			// The rotation argument is ignored here, unlike Unity, which sets it on the copy.
			GameObject copy = Engine.Copy(original, null);
			copy.transform.position = position;
			Engine.Refresh(copy);
			return copy;
		}

		/// <summary>The first component of type T on an active object, or null.</summary>
		public static T FindObjectOfType<T> () where T : Component =>
			Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>A new object joins the loaded scene, as in the engine.</summary>
		public GameObject (string name)
		{
			this.name = name;
			// Every object gets a RectTransform in this stub; in Unity a new GameObject gets a
			// plain Transform.
			transform = AddComponent<RectTransform>();
			Engine.objects.Add(this);
		}

		/// <summary>Calls OnEnable or OnDisable on the scripts whose activity this changes.</summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
			Engine.Refresh(this);
		}

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T> () => components.OfType<T>().ToArray();

		/// <summary>This object's components and those of its active children.</summary>
		public T[] GetComponentsInChildren<T> () =>
			Engine.Tree(this).Where(g => g == this || g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject FindGameObjectWithTag (string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag (string tag) =>
			Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T> () => gameObject.GetComponent<T>();

		internal Component Clone (GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	/// <summary>A script: the engine calls its Awake, OnEnable, Start, Update, OnDisable and
	/// OnTrigger methods by name.</summary>
	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;
		internal bool live;

		public void StartCoroutine (string methodName) => Engine.StartCoroutine(this, methodName);
	}

	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Transform parent { get; private set; }
		readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		public void SetParent (Transform p)
		{
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}

		public IEnumerator GetEnumerator () => children.ToList().GetEnumerator();
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	public class Camera : Component
	{
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
	}

	public class Collider : Component { }

	public class Renderer : Component
	{
		public Material material;
		public bool enabled = true;
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object { }

	public class AudioSource : Component
	{
		public void Play () => Debug.Log("Sound of " + gameObject.name);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Quaternion
	{
		/// <summary>
		/// All four fields are zero here, unlike Unity's identity, whose w is 1.
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white => new Color(1f, 1f, 1f, 1f);
		public static Color yellow => new Color(1f, 0.92f, 0.016f, 1f);

		/// <summary>
		/// Prints the floats unrounded, unlike Unity, which shows three decimal places.
		/// </summary>
		public override string ToString () => "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
	}
}
