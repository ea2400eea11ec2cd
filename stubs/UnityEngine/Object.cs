// Stands in for the Unity engine (not rebuilt here): its object model, objects, components and
// transforms, with only the members that the game, the other stand-ins and the host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object tests false.
		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// The object goes at once, within the current frame, where Unity waits until the frame
		/// ends, and no OnDestroy is sent here.
		/// </summary>
		public static void Destroy (Object o) {
			GameObject g = o as GameObject;
			if (g != null) {
				foreach (GameObject child in Engine.objects.ToArray())
					if (child.transform.parent == g.transform) Destroy(child);
				foreach (Component c in g.components) c.destroyed = true;
				Engine.objects.Remove(g);
			}
			else ((Component)o).gameObject.components.Remove((Component)o);
			o.destroyed = true;
		}

		// Clones a GameObject with its components, as a prefab is instantiated.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Unlike Unity, the clone leaves out the original's children, and its fields keep
			// pointing at the same objects as the original's, not at their clones.
			GameObject o = (GameObject)original;
			GameObject g = new GameObject(o.name + "(Clone)") { tag = o.tag, activeSelf = o.activeSelf };
			foreach (Component c in o.components) {
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = g;
				k.started = false;
				g.components.Add(k);
				Engine.Send(k, "Awake", null);
			}
			g.transform.position = position;
			g.transform.rotation = rotation;
			return g;
		}

		public static void DontDestroyOnLoad (Object o) {
			GameObject g = o as GameObject ?? ((Component)o).gameObject;
			g.keep = true;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal bool keep;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			// The Transform is kept out of the component list, so GetComponent<Transform> gives
			// null here, unlike Unity.
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public void SetActive (bool value) { activeSelf = value; }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public T[] GetComponents<T> () where T : Component { return components.OfType<T>().ToArray(); }
		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T> () where T : Component, new() { return (T)AddComponent(typeof(T)); }

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Engine.Send(c, "Awake", null);
			return c;
		}

		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault(g => g.activeSelf && g.name == name); }

		public void SendMessage (string methodName, object value = null) { Engine.Send(this, methodName, value); }
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return gameObject.animation; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }

		public T[] GetComponentsInChildren<T> () where T : Component {
			return Engine.objects.Where(g => g.transform.IsChildOf(transform)).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message) { Debug.Log(message); }
	}

	// World position and rotation follow the parent; scale does not carry down the hierarchy.
	public class Transform : Component {
		Transform mParent;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// As in Unity, a new parent keeps the world position and rotation.
		public Transform parent {
			get { return mParent; }
			set { Vector3 p = position; Quaternion r = rotation; mParent = value; position = p; rotation = r; }
		}

		public Vector3 position {
			get { return mParent == null ? localPosition : mParent.position + mParent.rotation * localPosition; }
			set { localPosition = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * (value - mParent.position); }
		}

		public Quaternion rotation {
			get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse(mParent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public bool IsChildOf (Transform t) { return this == t || (mParent != null && mParent.IsChildOf(t)); }

		// About the local axes, as Unity's Space.Self.
		public void Rotate (float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void Rotate (Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
