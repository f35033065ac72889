// The host: plays the Unity player's part. It registers the scenes in build order, loads scene 0
// and reads the player's input as commands from standard input until its end or Application.Quit.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.LoadScene(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Execute(line);
	}

	public static void Execute(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0])
		{
			case "wait":
				Run(Number(words[1]));
				break;
			case "call":
				Call(words[1], words[2], words.Skip(3).ToArray());
				break;
			case "drag":
				Drag(words[1], words[2], words[3], new Vector3(Number(words[4]), Number(words[5])), Number(words[6]));
				break;
			case "mouse":
				Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]));
				break;
			case "key":
				if (words[1] == "escape") Engine.keysPending.Add(KeyCode.Escape);
				break;
			case "show":
				Show(words[1]);
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Run(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0 && !Engine.quit; i--) Engine.Frame();
	}

	/// <summary>What a scene's event wiring does: calls the method on the first component of the active object that has it.</summary>
	static void Call(string objectName, string methodName, string[] args)
	{
		GameObject go = GameObject.Find(objectName);
		if (go == null)
		{
			Console.WriteLine("no active object " + objectName);
			return;
		}
		foreach (Component c in go.components.ToArray())
		{
			MethodInfo method = Engine.FindMethod(c.GetType(), methodName, args.Length);
			if (method == null) continue;
			ParameterInfo[] parameters = method.GetParameters();
			Engine.Call(c, method, args.Select((a, i) => Argument(a, parameters[i].ParameterType)).ToArray());
			return;
		}
		Console.WriteLine(objectName + " has no method " + methodName);
	}

	static object Argument(string word, Type type)
	{
		GameObject go = Find(word);
		if (type == typeof(GameObject)) return go;
		if (typeof(Component).IsAssignableFrom(type))
			return go == null ? null : go.components.FirstOrDefault(type.IsInstanceOfType);
		return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	/// <summary>The pointer moves to the point over the time in whole pixels; each frame where it moved, the method is called, as a Drag event is.</summary>
	static void Drag(string objectName, string methodName, string arg, Vector3 to, float seconds)
	{
		Vector3 from = Input.mousePosition;
		int frames = Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime));
		for (int i = 1; i <= frames && !Engine.quit; i++)
		{
			Vector3 point = from + (to - from) * ((float)i / frames);
			point = new Vector3((float)Math.Round(point.x), (float)Math.Round(point.y));
			if (point.x != Input.mousePosition.x || point.y != Input.mousePosition.y)
			{
				Input.mousePosition = point;
				Call(objectName, methodName, new[] { arg });
			}
			Engine.Frame();
		}
	}

	/// <summary>Each object of that name: its state and what shows of each component.</summary>
	static void Show(string objectName)
	{
		GameObject[] found = Engine.objects.Where(o => o.name == objectName).ToArray();
		if (found.Length == 0) Console.WriteLine("no object " + objectName);
		foreach (GameObject go in found)
		{
			Transform t = go.transform;
			Console.WriteLine(go.name + " active=" + go.activeSelf + " tag=" + go.tag + " position=" + t.localPosition + " scale=" + t.localScale + " rotation=" + t.localEulerAngles);
			foreach (Component c in go.components)
				if (!(c is Transform)) Console.WriteLine("  " + c);
		}
	}

	/// <summary>The object of that name, active in the hierarchy if one is.</summary>
	static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? Engine.objects.FirstOrDefault(go => go.name == name);
	}
}
