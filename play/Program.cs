// The host program that does the engine's part: it starts the game at scene 0 and plays it from the
// commands on standard input, one a line, until the input ends or the game quits. See README.md.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Application.platform = RuntimePlatform.Android;
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == "--platform")
				Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[i + 1]);
		Scenes.Register();
		EngineHost.LoadScene(0);
		string line;
		while (!EngineHost.quit && (line = Console.ReadLine()) != null)
			if (line.Trim().Length > 0 && !Command(line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)))
				Console.WriteLine("can't read: " + line);
	}

	static bool Command(string[] words)
	{
		try {
			switch (words[0] + " " + words.Length) {
			case "touch 2":
				GameObject go = Active(words[1]);
				if (go != null)
					EngineHost.Touch(go);
				return true;
			case "back 1":
				EngineHost.Press(KeyCode.Escape);
				return true;
			case "tilt 4":
				EngineHost.Tilt(new Vector3(Number(words[1]), Number(words[2]), Number(words[3])));
				return true;
			case "wait 2":
				EngineHost.Wait(Number(words[1]));
				return true;
			case "enter 3":
			case "leave 3":
				GameObject first = Active(words[1]), second = Active(words[2]);
				if (first != null && second != null)
					EngineHost.Contact(first, second, words[0] == "enter");
				return true;
			case "button 2":
			case "button 3":
				return Button(words[1], words.Length == 3 ? words[2] : null);
			case "show 2":
				Show(words[1]);
				return true;
			case "gizmos 1":
				EngineHost.DrawGizmos();
				return true;
			}
		} catch (FormatException) {
		}
		return false;
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static GameObject Active(string name)
	{
		GameObject go = EngineHost.Find(name);
		if (go != null && go.activeInHierarchy)
			return go;
		Console.WriteLine("no active object " + name);
		return null;
	}

	/// <summary>A UI button of the scene: calls the public method on the scene's component of that type.</summary>
	static bool Button(string target, string argument)
	{
		string[] parts = target.Split('.');
		if (parts.Length != 2)
			return false;
		Component component = EngineHost.Components().Find(c => c.GetType().Name == parts[0]);
		MethodInfo method = component == null ? null : component.GetType().GetMethod(parts[1]);
		if (method == null || method.GetParameters().Length != (argument == null ? 0 : 1)) {
			Console.WriteLine("no button " + target + (argument == null ? "" : " taking " + argument));
			return true;
		}
		object[] arguments = null;
		if (argument != null) {
			Type type = method.GetParameters()[0].ParameterType;
			if (type == typeof(bool))
				arguments = new object[] { bool.Parse(argument) };
			else if (type == typeof(GameObject))
				arguments = new object[] { Active(argument) };
			else
				arguments = new object[] { Convert.ChangeType(Number(argument), type) };
		}
		try {
			method.Invoke(component, arguments);
		} catch (TargetInvocationException e) {
			EngineHost.Print("Error in " + target + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
		}
		EngineHost.Frame(0.02f);
		return true;
	}

	static void Show(string name)
	{
		GameObject go = EngineHost.Find(name);
		if (go == null) {
			Console.WriteLine("no object " + name);
			return;
		}
		Transform t = go.transform;
		string line = name + ": " + (go.activeInHierarchy ? "active" : "inactive") + ", position " + t.position +
			", angles " + t.eulerAngles + ", scale " + t.localScale;
		foreach (Component component in EngineHost.Components()) {
			if (component.gameObject != go)
				continue;
			if (component is Behaviour)
				line += ", " + component.GetType().Name + (((Behaviour)component).enabled ? " on" : " off");
			if (component is SpriteRenderer && ((SpriteRenderer)component).sprite)
				line += " (sprite " + ((SpriteRenderer)component).sprite.name + ")";
			if (component is Rigidbody)
				line += ", gravity " + (go.rigidbody.useGravity ? "on" : "off") + ", kinematic " + (go.rigidbody.isKinematic ? "on" : "off");
			if (component is TextMesh)
				line += ", text \"" + ((TextMesh)component).text + "\"";
		}
		EngineHost.Print(line);
	}
}
