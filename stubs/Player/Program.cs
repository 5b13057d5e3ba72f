// Stand-in for the Unity player, not Unity: it registers this game's scenes (Scenes.cs) with the
// engine stand-in, loads "Mainmenu2" on a 1280x720 screen and plays the game by typed commands, one a
// line, until the input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Do(line);
	}

	public static void Start()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Engine.quit = false;
		Scenes.Register();
		Engine.Load("Mainmenu2");
		Engine.Frame();
	}

	/// <summary>
	/// Runs one command: wait, click, key, drag, release, send, show or prefs.
	/// </summary>
	public static void Do(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string rest = string.Join(" ", words.Skip(1));
		switch (words[0]) {
		case "wait":
			for (int frames = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) * 30); frames > 0 && !Engine.quit; frames--)
				Engine.Frame();
			break;
		case "click":
			Click(rest);
			break;
		case "key":
			KeyCode key;
			if (!Enum.TryParse(rest, out key)) { Console.WriteLine("no key " + rest); break; }
			Input.keysHeld.Add(key);
			Engine.Frame();
			Input.keysHeld.Remove(key);
			Engine.Frame();
			break;
		case "drag":
			GameObject knob = Named(string.Join(" ", words.Skip(1).Take(words.Length - 3)));
			if (knob == null) break;
			Press(knob);
			Input.mousePosition += new Vector3(Number(words[words.Length - 2]), Number(words[words.Length - 1]), 0);
			Engine.Frame();
			break;
		case "release":
			Input.mouseHeld = false;
			Engine.Frame();
			break;
		case "send":
			GameObject target = Named(string.Join(" ", words.Skip(1).Take(words.Length - 2)));
			if (target == null) break;
			target.SendMessage(words[words.Length - 1]);
			Engine.Frame();
			break;
		case "show":
			GameObject shown = Named(rest);
			if (shown != null) Console.WriteLine(Show(shown));
			break;
		case "prefs":
			foreach (var pref in PlayerPrefs.saved)
				Console.WriteLine(pref.Key + "=" + pref.Value);
			break;
		default:
			Console.WriteLine("unknown command " + words[0]);
			break;
		}
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static GameObject Named(string name)
	{
		GameObject found = Engine.objects.FirstOrDefault(o => o.name == name);
		if (found == null) Console.WriteLine("no " + name);
		return found;
	}

	/// <summary>
	/// A UI button's click if it is interactable and active; else a press and release on the object.
	/// </summary>
	static void Click(string name)
	{
		GameObject go = Named(name);
		if (go == null) return;
		Button button = go.GetComponent<Button>();
		if (button != null && button.interactable && go.activeInHierarchy) {
			button.onClick();
			Engine.Frame();
			return;
		}
		Press(go);
		Input.mouseHeld = false;
		Engine.Frame();
	}

	static void Press(GameObject go)
	{
		Input.mousePosition = Camera.main.WorldToScreenPoint(go.transform.position);
		Input.mouseHeld = true;
		Engine.Frame();
	}

	/// <summary>
	/// One line: active or not, position, scale, text, the last clip played and each behaviour on or off.
	/// </summary>
	public static string Show(GameObject go)
	{
		string line = go.name + (go.activeInHierarchy ? " active" : " inactive") + " pos " + go.transform.position + " scale " + go.transform.localScale;
		TextMesh text = go.GetComponentInChildren<TextMesh>();
		if (text != null) line += " text \"" + text.text.Replace("\n", "\\n") + "\"";
		Animation animation = go.GetComponent<Animation>();
		if (animation != null && animation.played != null) line += " clip " + animation.played;
		foreach (Behaviour b in go.GetComponents<Behaviour>()) {
			Button button = b as Button;
			line += " " + b.GetType().Name + ((button != null ? button.interactable : b.enabled) ? " on" : " off");
		}
		return line;
	}
}
