// The start: a console host that does Unity's part for the game's scripts. It builds objects from typed
// commands, fills their public references as a scene would, runs frames and hands over touches, keys and axes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Host
{
	/// <summary>
	/// A fixed step of one sixtieth of a second; "wait" turns seconds into a rounded frame count,
	/// so "wait 1" runs 60 frames and "wait 0.1" runs 6.
	/// </summary>
	const float frame = 1 / 60f;

	public static void Main()
	{
		bool quit = false;
		Application.quitting += () => quit = true;
		string line;
		while (!quit && (line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			try
			{
				Run(line);
			}
			catch (Exception e)
			{
				// A bad command, such as one missing a word or naming no object, prints its
				// exception's type and message, and the loop reads the next line.
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	static GameObject Named(string name) => Engine.scene.FirstOrDefault(o => o.name == name);

	public static GameObject Find(string name) => Named(name) ?? throw new ArgumentException("no object " + name);

	// Runs one command, then prints what it changed: objects made, turned on or off, or removed, and the game's state.
	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// Each object's active flag and the state line are taken before the command, so that only
		// what the command changed is printed after it.
		var before = Engine.scene.ToDictionary(o => o, o => o.activeSelf);
		string state = State();
		switch (words[0])
		{
			case "add": Add(words[1], words[2]); break;
			case "tag": Find(words[1]).tag = words[2]; break;
			case "set": Set(Find(words[1]), words[2], words[3]); break;
			case "send": Send(Find(words[1]), words[2], words.Length > 3 ? Find(words[3]) : null); break;
			case "wait":
				for (int i = (int)Math.Round(Number(words[1]) / frame); i > 0; i--)
					Engine.Frame(frame);
				break;
			case "touch":
				// A touch or key lasts one frame and is then cleared, so exactly one round of
				// Updates sees it; an axis stays until it is set again.
				Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(words[1]), position = new Vector2(Number(words[2]), Number(words[3])) } };
				Engine.Frame(frame);
				Input.touches = new Touch[0];
				break;
			case "key":
				Input.keys.Add(Enum.Parse<KeyCode>(words[1]));
				Engine.Frame(frame);
				Input.keys.Clear();
				break;
			case "axis": Input.axes[words[1]] = Number(words[2]); break;
			case "show": Console.WriteLine(words.Length > 1 ? Show(Find(words[1])) : State()); break;
			default: Console.WriteLine("unknown command: " + words[0]); break;
		}
		// An object missing from the snapshot was made by the command and prints "made,"; an
		// object already there prints only when its flag flipped.
		foreach (var o in Engine.scene.Where(o => !before.TryGetValue(o, out bool was) || was != o.activeSelf))
			Console.WriteLine(o.name + (before.ContainsKey(o) ? "" : " made,") + (o.activeSelf ? " on" : " off"));
		foreach (var o in before.Keys.Where(o => !Engine.scene.Contains(o)))
			Console.WriteLine(o.name + " removed");
		if (State() != state)
			Console.WriteLine(State());
	}

	// Adds the component and fills its empty public reference fields as a scene would.
	public static Component Add(string objectName, string typeName)
	{
		// Searches only the assembly that holds Engine; Single throws when no component type, or
		// more than one, has that name.
		var type = typeof(Engine).Assembly.GetTypes().Single(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t));
		var component = (Named(objectName) ?? new GameObject(objectName)).AddComponent(type);
		// Only fields still null after construction are filled, so a reference a script sets
		// itself is kept; value-type fields are never null and stay as made.
		foreach (var field in type.GetFields().Where(f => !f.IsStatic && f.GetValue(component) == null))
			field.SetValue(component, Fill(field.FieldType, field.Name));
		return component;
	}

	// An object of the field's name is shared, as a scene's is; one made here starts hidden, as a scene's panels do.
	static object Fill(Type type, string name)
	{
		if (type == typeof(GameObject))
			return Named(name) ?? Hidden(name);
		if (type == typeof(GameObject[]))
			return new[] { Hidden(name + "1"), Hidden(name + "2"), Hidden(name + "3") };
		if (type == typeof(Transform))
			return new GameObject(name).transform;
		if (!typeof(Component).IsAssignableFrom(type))
			return null;
		// A script field reuses the first script of its type already in the scene; any other
		// component, such as an Animator or Text, is made on a new object named after the field.
		var existing = Engine.scene.SelectMany(o => o.GetComponents<Component>()).FirstOrDefault(type.IsInstanceOfType);
		return typeof(MonoBehaviour).IsAssignableFrom(type) && existing != null ? existing : new GameObject(name).AddComponent(type);
	}

	static GameObject Hidden(string name)
	{
		var made = new GameObject(name);
		made.SetActive(false);
		return made;
	}

	static void Set(GameObject target, string fieldName, string value)
	{
		// Takes the first component that has a public field of that name; First throws when none
		// has one.
		var component = target.GetComponents<Component>().First(c => c.GetType().GetField(fieldName) != null);
		var field = component.GetType().GetField(fieldName);
		// Convert.ChangeType with the invariant culture turns the text into the field's type: "set
		// coinmovement speed 3" stores the float 3.
		field.SetValue(component, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
	}

	static void Send(GameObject target, string message, GameObject other)
	{
		// Pointer messages get an empty PointerEventData and OnCollisionEnter a Collision around
		// the other object; other messages get that object's Collider, which is added if it has
		// none. Without another object, no argument is sent.
		object argument = message.StartsWith("OnPointer") ? new PointerEventData()
			: other == null ? null
			: message == "OnCollisionEnter" ? new Collision(other)
			: other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
		target.SendMessage(message, argument);
	}

	static string Show(GameObject target)
	{
		string shown = $"{target.name}: {(target.activeSelf ? "on" : "off")}, tag {target.tag}, position {target.transform.position}";
		foreach (var component in target.GetComponents<Component>().Where(c => !(c is Transform)))
			shown += "\n  " + component.GetType().Name + string.Concat(component.GetType().GetFields()
				.Where(f => f.Name != "name").Select(f => $" {f.Name}={Text(f.GetValue(component))}"));
		return shown;
	}

	static string Text(object value) => value switch
	{
		null => "none",
		GameObject o => o.name,
		Component c => c.gameObject.name,
		IEnumerable<GameObject> objects => string.Join(",", objects.Select(o => o.name)),
		IDictionary<string, bool> parameters => "{" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}",
		_ => value.ToString()
	};

	static string State() => $"level {Application.loadedLevelName}, time scale {Time.timeScale}, audio {(AudioListener.pause ? "paused" : "on")}";

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
}
