// Stand-in for Unity's engine (UnityEngine): the object model that src/ calls and a plain frame loop
// (Engine) that a host drives in Unity's place. No rendering, physics or scene files.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			Engine.scene.Remove(obj as GameObject);
		}

		// A copy of the object with its components and their field values, at that place.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			foreach (var component in original.components)
			{
				var made = component is Transform ? copy.transform : copy.AddComponent(component.GetType());
				foreach (var field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
					field.SetValue(made, field.GetValue(component));
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(original.activeSelf);
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public Component AddComponent(Type componentType)
		{
			var component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		// Calls the method of that name, public or not, on each script of the object, as Unity's SendMessage does.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(script, methodName, value == null ? new object[0] : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add((this, Time.time + time, methodName));
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		// Moves along the object's own axes, as Unity's default Space.Self does.
		public void Translate(Vector3 translation) => position = position + rotation * translation;

		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);
	}

	// Not Unity's API: the stand-in's scene and frame loop, driven by the host (example/, tests/).
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, float due, string method)> invokes = new List<(MonoBehaviour, float, string)>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void NewScene()
		{
			scene.Clear();
			invokes.Clear();
			started.Clear();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			AudioListener.pause = false;
			Input.touches = new Touch[0];
			Input.keys.Clear();
			Input.axes.Clear();
			Application.loadedLevelName = "mainMenu";
		}

		// One frame: OnEnable and Start before a script's first Update, then Update, then the Invokes that fell due.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var script in scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
			{
				if (!script.enabled || !script.gameObject.activeSelf || !scene.Contains(script.gameObject))
					continue;
				if (started.Add(script))
				{
					Call(script, "OnEnable");
					Call(script, "Start");
				}
				Call(script, "Update");
			}
			foreach (var due in invokes.Where(i => i.due <= Time.time).ToList())
			{
				invokes.Remove(due);
				Call(due.target, due.method);
			}
		}

		internal static void Call(MonoBehaviour script, string methodName, params object[] args)
		{
			var method = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
