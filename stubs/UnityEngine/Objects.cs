// Stand-in for the Unity engine, which can't be had here: GameObjects, their components and the frame loop, only as far as the scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Transform : Component {
		public Vector3 position;
		/// <summary>
		/// A plain field, so -40 reads back as -40; Unity stores a rotation and reads the angles
		/// back from 0 to 360, 320 for -40.
		/// </summary>
		public Vector3 localEulerAngles;
	}

	public class GUITexture : Component {
		public Texture2D texture;
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition) {
			return pixelInset.Contains(screenPosition);
		}
	}

	public class WheelCollider : Component {
		public float suspensionDistance;
	}

	public class Texture2D {
		public string name;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type type;

		public RequireComponent(Type type) {
			this.type = type;
		}
	}

	public class ExecuteInEditMode : Attribute {
	}

	public class GameObject {
		public string name;
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		// Adds first the components that the type's RequireComponent attributes name, as Unity does.
		public Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (components.Find(required.type.IsInstanceOfType) == null)
					AddComponent(required.type);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		// Start once before the first Update, then Update and OnGUI, while this object is shown.
		internal void Send(string method) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray()) {
				if (!activeSelf || behaviour.started == (method == "Start"))
					continue;
				behaviour.started = true;
				MethodInfo called = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (called != null)
					called.Invoke(behaviour, null);
			}
		}
	}

	// Not in Unity: the frame loop that Unity runs. Whoever plays the scene sets the frame's input, then calls Frame().
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();

		public static void Frame() {
			// OnGUI runs once a frame here; Unity calls it for every GUI event, so more than once
			// a frame.
			foreach (string method in new[] { "Start", "Update", "OnGUI" })
				foreach (GameObject o in scene.ToArray())
					o.Send(method);
			Input.keyDown = null;
			GUI.click = null;
		}
	}
}
