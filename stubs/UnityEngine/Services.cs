// Stand-in for Unity's engine (UnityEngine, UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.SceneManagement):
// saved settings, the application, and the components that src/ calls. What leaves the game is said with Debug.Log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	// Kept in a file in the working directory, so that a value saved in one run is read in the next.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Load() => File.Exists(file)
			? File.ReadAllLines(file).Select(line => line.Split('\t')).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		static void Set(string key, object value)
		{
			var prefs = Load();
			prefs[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "\t" + pair.Value));
		}

		public static int GetInt(string key) => Load().TryGetValue(key, out var value) && int.TryParse(value, out var number) ? number : 0;
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
	}

	public static class Application
	{
		public static string loadedLevelName = "mainMenu";
		public static event Action quitting;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("Level loaded: " + name);
		}

		public static void OpenURL(string url) => Debug.Log("URL opened: " + url);

		public static void Quit()
		{
			Debug.Log("Application quit");
			quitting?.Invoke();
		}
	}

	public class Animator : Behaviour
	{
		// The bools set and the triggers fired; no animation plays.
		public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetTrigger(string name) => parameters[name] = true;
	}

	public class Rigidbody : Component
	{
		// The sum of the forces added; nothing moves it.
		public Vector3 force;

		public void AddForce(Vector3 added) => force = force + added;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject { get; }

		public Collision(GameObject other) => gameObject = other;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}

namespace UnityEngine.SceneManagement
{
	// Nothing in src/ calls it; MainMenuManager only names the namespace.
	public static class SceneManager
	{
	}
}
