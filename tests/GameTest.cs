// Each test starts the game afresh, as a player would, with its own saved-data folder and its own output.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test swaps the process-wide Console.Out, the PERSISTENT_DATA_PATH variable and the static
/// game state, which is why the assembly turns off parallel test runs.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	readonly string folder = Path.Combine(Path.GetTempPath(), "salon-" + Guid.NewGuid());

	protected GameTest ()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
		// The static video result would otherwise carry over, so a "Shown" set by one test would
		// unlock videos in the next.
		AdsController.videoResult = null;
		// Output is captured before Host.Start so that lines printed while the game starts also
		// land in Output.
		Console.SetOut(output);
		Host.Start();
	}

	public void Dispose ()
	{
		Console.SetOut(console);
		if (Directory.Exists(folder)) Directory.Delete(folder, true);
	}

	protected string Output { get { return output.ToString(); } }
	protected string Folder { get { return folder; } }

	protected static void Run (params string[] commands) { foreach (string c in commands) Host.Run(c); }
	protected static GameObject Find (string path) { return Host.Find(path); }
	protected static bool Shown (string path) { return Find(path).activeInHierarchy; }
	protected static string Scene { get { return Application.loadedLevelName; } }

	// what read() gives every 0.05 s of game time, count times
	protected static List<T> Sample<T> (int count, Func<T> read)
	{
		var values = new List<T>();
		// Each wait comes before its read, so the first value is taken at 0.05 s and 80 samples
		// span 4 s.
		for (int i = 0; i < count; i++) { Run("wait 0.05"); values.Add(read()); }
		return values;
	}

	protected static void ToSelection () { Run("wait 1", "call MainmenuManager PlayButtonMethod", "wait 3"); }
	protected static void ToScene (string mode) { ToSelection(); Run("tap Modes/" + mode, "wait 6"); }
}
