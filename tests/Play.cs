using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs a script's scene through the example host, as a player would.</summary>
static class Play
{
	public static string NewData() => Path.Combine(Path.GetTempPath(), "unity-scripts-tests", Guid.NewGuid().ToString("N"));

	public static T Start<T>(string data = null, int width = 800, int height = 480) where T : MonoBehaviour =>
		(T)Host.Start(data ?? NewData(), typeof(T).Name, width, height);

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Host.Do(command);
	}

	/// <summary>What the action wrote with Debug.Log and print.</summary>
	public static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
}
