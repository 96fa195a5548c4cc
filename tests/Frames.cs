using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene through the example's builder and runs frames at 50 a second, capturing the output.</summary>
public abstract class Frames : IDisposable {

	protected const float Frame = 0.02f;
	private readonly StringWriter output = new StringWriter();
	private readonly TextWriter console = Console.Out;

	protected Frames() {
		Console.SetOut(output);
	}

	public void Dispose() {
		Console.SetOut(console);
	}

	protected string Output => output.ToString();

	/// <summary>A fresh run with `scene` loaded and its scripts awake.</summary>
	protected static void Load(string scene) {
		pause.GameIsPaused = false;
		Manager.ButtonPressed = false;
		Scenes.Load(scene);
		Engine.Step(Frame);
	}

	protected static void Run(float seconds) {
		for(float t = 0; t < seconds; t += Frame)
			Engine.Step(Frame);
	}

	protected static T Find<T>(string name) where T : class {
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>How often `text` stands in the output.</summary>
	protected int Count(string text) {
		int count = 0;
		for(int at = Output.IndexOf(text); at >= 0; at = Output.IndexOf(text, at + 1))
			count++;
		return count;
	}
}
