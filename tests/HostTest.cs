using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the host afresh for each test (the scripts share static state) and fails the test when
/// an engine-called message threw.
/// </summary>
public abstract class HostTest : IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected HostTest()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		FB.IsLoggedIn = false;
		LController.ChallengeMode = false;
		GameManager.gamePaused = false;
		PopUpNavigator.FailCounter = 0;
		MironoLevelParserXML.currentLevel = 1;
		Console.SetOut(log);
		Program.Start();
	}

	protected string Log { get { return log.ToString(); } }

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Assert.DoesNotContain("Uncaught exception", Log);
	}
}
