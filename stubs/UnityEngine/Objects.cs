// Stand-in for the game engine (its 4.x scripting API): objects and components. Own code, with only
// what the game's scripts and the example call; no physics, sound or drawing: those parts hold values.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		
		// An object tests true while it exists
		public static implicit operator bool(Object o) {
			return (object)o != null && !o.destroyed;
		}
		
		public static void Destroy(Object o) {
			// This stub marks and removes the object at once, children included; Unity destroys it
			// at the end of the current frame.
			o.destroyed = true;
			GameObject go = o as GameObject;
			// A destroyed component stays in its object's list in this stub, so GetComponent still
			// finds it; Unity removes it.
			if(go == null)
				return;
			foreach(Component c in go.components)
				c.destroyed = true;
			Engine.objects.Remove(go);
			foreach(GameObject child in Engine.objects.ToArray())
				if(child.transform.parent == go.transform)
					Destroy(child);
		}
		
		// Keeps the object's root across scene loads
		public static void DontDestroyOnLoad(Object o) {
			Component c = o as Component;
			GameObject go = c != null ? c.gameObject : (GameObject)o;
			go.Root().kept = true;
		}
	}
	
	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal bool kept;
		internal List<Component> components = new List<Component>();
		
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		
		// Inactive under an inactive parent
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		
		internal GameObject Root() {
			return transform.parent == null ? this : transform.parent.gameObject.Root();
		}
		
		public void SetActive(bool value) {
			activeSelf = value;
			Engine.AwakeAll();
		}
		
		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
		
		public T[] GetComponents<T>() where T : Component {
			return components.OfType<T>().ToArray();
		}
		
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			// The serializer leaves no field of a serializable class null
			foreach(FieldInfo f in typeof(T).GetFields())
				if(f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
					f.SetValue(c, new GUIStyle() { name = f.Name });
			components.Add(c);
			Engine.AwakeAll();
			return c;
		}
		
		// Calls the method of that name on each script of the object
		public void SendMessage(string methodName, object value) {
			// A script without the method is skipped silently here; Unity's SendMessage logs an
			// error by default when no script has the method.
			foreach(Component c in components.ToArray())
				if(c is MonoBehaviour)
					Engine.Call((MonoBehaviour)c, methodName, value);
		}
		
		public static GameObject Find(string name) {
			foreach(GameObject go in Engine.objects)
				if(go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}
		
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}
	
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		
		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}
	
	public class Behaviour : Component {
		public bool enabled = true;
	}
	
	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
	}
	
	// Position and rotation are kept local to the parent
	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Transform parent;
		
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}
		
		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
		
		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}
		
		// Turns by these degrees about its own axes
		public void Rotate(Vector3 eulers) {
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
		
		// Points forward at the target, upright
		public void LookAt(Transform target) {
			Vector3 d = target.position - position;
			float flat = Mathf.Sqrt(d.x * d.x + d.z * d.z);
			rotation = Quaternion.Euler(-Mathf.Atan2(d.y, flat) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}
	
	public class WheelCollider : Component {
		public float rpm, motorTorque, steerAngle, brakeTorque;
	}
	
	public class Rigidbody : Component {
		public Vector3 velocity;
	}
	
	public class AudioSource : Behaviour {
		public float volume = 1, pitch = 1;
		public bool isPlaying;
		
		public void Play() {
			isPlaying = true;
		}
	}
	
	public class Light : Behaviour {
		public float intensity = 1;
	}
	
	public class Renderer : Component {
		public Material[] materials = { new Material() };
	}
	
	public class Material : Object {
		public Color color = Color.white;
	}
	
	public class GUITexture : Behaviour {
		public Texture texture;
	}
	
	public class Collision {
		public GameObject gameObject;
	}
}
