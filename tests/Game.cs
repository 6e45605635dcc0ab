// Starts the game for a test as the example does: a fresh save file, the first scene, frames run.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	readonly string save = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
	public readonly List<string> Sounds = new List<string>();

	/// <summary>A new app start on a fresh save; prepare edits the save before the start.</summary>
	public Game(Action prepare = null)
	{
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", save);
		PlayerPrefs.Reload();
		if (prepare != null) { prepare(); PlayerPrefs.Save(); PlayerPrefs.Reload(); }
		AudioSource.Played = Sounds.Add;
		Host.Boot();
	}

	public GameObject this[string path] { get { return Host.Resolve(path); } }
	public void Run(string commands) { foreach (string line in commands.Split('\n')) if (line.Trim() != "") Host.Execute(line); }
	public void Wait(float seconds) { Engine.Run(seconds); }

	public void Dispose()
	{
		AudioSource.Played = name => Console.WriteLine("sound: " + name);
		File.Delete(save);
	}
}
