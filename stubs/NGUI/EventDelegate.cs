// Replacement for NGUI's EventDelegate, UIPopupList and Localization: the callback lists, the
// popup list whose value calls onChange with current set, and the languages from the header row
// of Resources/Localization.csv (KEY,English,...).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	Callback callback;

	public static void Add(List<EventDelegate> list, Callback callback)
	{
		list.Add(new EventDelegate { callback = callback });
	}

	internal static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate del in list.ToArray()) del.callback();
	}
}

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string selected;

	public string value
	{
		get { return selected; }
		set
		{
			selected = value;
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}

	public override string ToString()
	{
		return base.ToString() + " items=" + string.Join("|", items) + " value=" + value;
	}
}

public static class Localization
{
	static string[] languages;
	static string chosen;

	public static string[] knownLanguages
	{
		get
		{
			string file = Path.Combine(System.AppContext.BaseDirectory, "Resources", "Localization.csv");
			if (languages == null && File.Exists(file)) languages = File.ReadLines(file).First().Split(',').Skip(1).ToArray();
			return languages;
		}
	}

	public static string language
	{
		get { return chosen ?? (knownLanguages == null ? null : knownLanguages[0]); }
		set
		{
			chosen = value;
			Debug.Log("[Localization] language " + value);
		}
	}
}
