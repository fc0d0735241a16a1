// The host's part, which Unity's player would do: it registers the two scenes, loads the menu and
// plays the game from commands typed on standard input, one a line. See README.md for the commands.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit" && Command(line))
		{
		}
		Engine.Quit();
	}

	public static void Start()
	{
		Engine.AddScene(0, "MainMenu", Scenes.MainMenu);
		Engine.AddScene(1, "GamePlay", Scenes.GamePlay);
		Engine.LoadScene(0);
		Engine.Frame(0.1f);
	}

	// Runs one command, then one 0.1 s frame; false once the game has asked to quit.
	public static bool Command(string line)
	{
		string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (words[0] == "click")
				Click(words[1].Split('.'), words.Length > 2 ? new object[] { int.Parse(words[2]) } : null);
			else if (words[0] == "hit")
				Hit(words);
			else if (words[0] == "key")
				Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			else if (words[0] == "wait")
				for (int i = (int)Math.Round(double.Parse(words[1]) * 10); i > 0; i--)
					Engine.Frame(0.1f);
			else if (words[0] == "net" && (words[1] == "on" || words[1] == "off"))
				Application.internetReachability = words[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
			else if (words[0] == "show")
				Show();
			else
				throw new FormatException();
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is OverflowException || e is TargetParameterCountException)
		{
			Console.WriteLine("can't read: " + line);
		}
		Engine.Frame(0.1f);
		return !Engine.quitRequested;
	}

	// A UI button: a public method of the active component of that script.
	static void Click(string[] target, object[] args)
	{
		Type type = typeof(GameManager).Assembly.GetType(target[0]);
		UnityEngine.Object script = type == null ? null : UnityEngine.Object.FindObjectOfType(type);
		MethodInfo method = type == null ? null : type.GetMethod(target[1]);
		if (script == null || method == null)
		{
			Console.WriteLine("no active " + string.Join(".", target));
			return;
		}
		Engine.Call(script, method, args);
	}

	// The player's car collides with an active object, that many times; a name may hold spaces.
	static void Hit(string[] words)
	{
		int times = 0;
		bool counted = words.Length > 2 && int.TryParse(words[words.Length - 1], out times);
		if (!counted)
			times = 1;
		string name = string.Join(" ", words, 1, words.Length - (counted ? 2 : 1));
		GameObject player = GameObject.FindWithTag("Player");
		GameObject target = GameObject.Find(name);
		if (player == null || target == null)
		{
			Console.WriteLine(player == null ? "no player car" : "no active " + name);
			return;
		}
		for (int i = 0; i < times; i++)
			Engine.Collide(player, target);
	}

	// What a player would see: each active object under its parent, with its text or sprite.
	static void Show()
	{
		foreach (GameObject go in Engine.Objects().ToArray())
			if (go.transform.parent == null)
				Show(go, "");
		Console.WriteLine("skybox: " + (RenderSettings.skybox == null ? "none" : RenderSettings.skybox.name) + ", timeScale: " + Time.timeScale + ", sound paused: " + AudioListener.pause);
	}

	static void Show(GameObject go, string indent)
	{
		if (!go.activeSelf)
			return;
		Text text = go.GetComponent<Text>();
		Image image = go.GetComponent<Image>();
		string shown = text != null && text.enabled ? ": " + text.text : image != null && image.sprite != null ? " [" + image.sprite.name + "]" : "";
		Console.WriteLine(indent + go.name + shown);
		for (int i = 0; i < go.transform.childCount; i++)
			Show(go.transform.GetChild(i).gameObject, indent + "  ");
	}
}
