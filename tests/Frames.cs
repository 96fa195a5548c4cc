using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the scripts as the example joins them: scenes from its builder, frames at 50 a second, the
/// output captured. Each test starts as a fresh game would, with the scripts' statics at their first values.
/// </summary>
public abstract class Frames : IDisposable {

	protected const float Frame = 0.02f;
	private readonly StringWriter output = new StringWriter();
	private readonly TextWriter console = Console.Out;

	protected Frames() {
		Console.SetOut(output);
		Manager.ButtonPressed = Manager.CrouchBTN = false;
		pause.GameIsPaused = MissionDone.MissionComplete = Health.MeIsDead = false;
		TankShoot.Shoot_Is_Available = TankControlling.AllowControl = true;
		TankShoot.bullets_count = Coins.CoinsCount = 0;
	}

	public void Dispose() {
		Console.SetOut(console);
	}

	protected string Output => output.ToString();

	/// <summary>A fresh run with `scene` loaded, the given done flags saved, and its scripts awake.</summary>
	protected static void Load(string scene, params int[] doneFlags) {
		Scenes.Load(scene);
		foreach(int flag in doneFlags)
			PlayerPrefs.SetInt(Scenes.DoneKeys[flag], 1);
		Engine.Step(Frame);
	}

	protected static void Run(float seconds) {
		for(int frame = 0; frame < Math.Round(seconds / Frame); frame++)
			Engine.Step(Frame);
	}

	protected static T Find<T>(string name) where T : class {
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static bool Active(string name) {
		return GameObject.Find(name) != null;
	}

	/// <summary>How often `text` stands in the output.</summary>
	protected int Count(string text) {
		int count = 0;
		for(int at = Output.IndexOf(text); at >= 0; at = Output.IndexOf(text, at + 1))
			count++;
		return count;
	}
}
