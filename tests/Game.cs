using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh on the host's scenes: the scripts' static state as at launch,
/// no saved prefs. It opens the scene a player would be in, types the host's commands and reads what
/// the player saw and heard; an exception in a script fails the test.
/// </summary>
public abstract class Game : IDisposable
{
	static readonly Dictionary<FieldInfo, object> atLaunch = typeof(playerControl).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly)
		.ToDictionary(f => f, f => f.GetValue(null));
	readonly StringWriter seen = new StringWriter(), log = new StringWriter();

	static Game()
	{
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString()));
	}

	protected Game()
	{
		foreach (KeyValuePair<FieldInfo, object> field in atLaunch) field.Key.SetValue(null, field.Value);
		Time.timeScale = AudioListener.volume = 1;
		Engine.tilt = 0;
		Engine.quit = Billing.Store.testPays = false;
		PlayerPrefs.DeleteAll();
		Console.SetOut(seen);
		Console.SetError(log);
	}

	/// <summary>Starts the game and goes to the scene, as the one before it would.</summary>
	protected void Open(string scene)
	{
		Engine.Start(Host.Scenes);
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	protected void Do(params string[] commands)
	{
		foreach (string command in commands) Host.Command(command);
	}

	protected string Seen { get { return seen.ToString(); } }
	protected string Log { get { return log.ToString(); } }
	protected string Scene { get { return Application.loadedLevelName; } }
	protected static GameObject Find(string name) { return Engine.Find(name); }
	protected static bool Shown(string name) { return Engine.Find(name).activeInHierarchy; }
	protected static string Text(string name) { return Engine.Find(name).GetComponent<UnityEngine.UI.Text>().text; }

	public void Dispose()
	{
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		Console.SetError(new StreamWriter(Console.OpenStandardError()) { AutoFlush = true });
		Assert.DoesNotContain("Exception", log.ToString());
	}
}
