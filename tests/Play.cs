using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh through the example host and plays it with the host's commands.
public class Play : IDisposable
{
	StringWriter output = new StringWriter();
	StringWriter errors = new StringWriter();
	TextWriter console = Console.Out, consoleErrors = Console.Error;

	public Play()
	{
		PlayerPrefs.DeleteAll();
		Console.SetOut(output);
		Console.SetError(errors);
		Program.Start();
	}

	public void Dispose()
	{
		Engine.Quit();
		Console.SetOut(console);
		Console.SetError(consoleErrors);
		// An exception in any script was written to standard error: some job broke.
		Assert.Equal("", errors.ToString());
	}

	// What was written since the last Do, or since the start.
	protected string Output
	{
		get { return output.ToString(); }
	}

	// Runs the commands and returns what they wrote.
	protected string Do(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach (string line in lines)
			Program.Command(line);
		return output.ToString();
	}

	// From the menu: day weather, the selected car, then the level with its objective dismissed.
	protected string StartLevel(int level)
	{
		return Do("click MenuManager.Play", "click MenuManager.WeatherSelection 2", "click MenuManager.CarNext", "click MenuManager.LevelsButton " + level, "click GamePlayScript.HideObjective");
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string Label(string name)
	{
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	protected static int Count(string text, string part)
	{
		return text.Split(new string[] { part }, StringSplitOptions.None).Length - 1;
	}
}
