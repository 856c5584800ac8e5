using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A run of the example, as a player types it: a fresh game (its static state as at program
/// start) in its own save folder, the scene the example builds, and what the run prints.
/// </summary>
public sealed class Play : IDisposable
{
	static readonly List<(FieldInfo field, object value)> initial = new List<(FieldInfo, object)>();
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	public readonly string SaveDir;

	static Play()
	{
		var types = new List<Type>(typeof(Gameplay).Assembly.GetTypes()) { typeof(XInputDotNetPure.GamePad) };
		foreach (var type in types)
			foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && !type.IsGenericTypeDefinition)
					initial.Add((f, f.GetValue(null)));
	}

	static object Fresh(object v)
	{
		if (v == null || v is string || v.GetType().IsValueType) return v;
		if (v is Array a) return Array.CreateInstance(a.GetType().GetElementType(), a.Length);
		return Activator.CreateInstance(v.GetType());
	}

	public Play(string saveDir = null)
	{
		foreach (var (field, value) in initial) field.SetValue(null, Fresh(value));
		if (saveDir == null)
		{
			saveDir = Directory.CreateTempSubdirectory("game-save-").FullName;
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(saveDir, true);
		}
		SaveDir = saveDir;
		Environment.SetEnvironmentVariable("GAME_SAVE_DIR", SaveDir);
		Console.SetOut(output);
		Program.Start();
	}

	/// <summary>Runs the commands; returns what they printed.</summary>
	public string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (var c in commands) Program.Execute(c);
		string printed = output.ToString().Substring(from);
		Assert.DoesNotContain("exception:", printed);
		return printed;
	}

	public string Output { get { return output.ToString(); } }

	/// <summary>The save file that SaveManager names, found in the save folder.</summary>
	public string SaveFile { get { return Directory.GetFiles(SaveDir, "dat01.*")[0]; } }

	/// <summary>A first run, waited until the main menu takes input.</summary>
	public static Play Menu(string saveDir = null)
	{
		var play = new Play(saveDir);
		play.Run("wait 4");
		return play;
	}

	/// <summary>A run whose save has a game played, in a round with the craft in orbit.</summary>
	public static Play Round()
	{
		var play = Menu();
		SaveManager.gamesPlayed = 1;
		play.Run("press return", "wait 1.5");
		return play;
	}

	public static GameObject Find(string name) { return Engine.Find(name); }

	public static Transform Craft { get { return GameObject.FindGameObjectWithTag("PlayerActual").transform; } }

	/// <summary>Copies a prefab that Gameplay holds into the scene, as the game does.</summary>
	public static GameObject Spawn(int enemy, float x, float y)
	{
		var gameplay = Find("Managers").GetComponent<Gameplay>();
		return (GameObject)Object.Instantiate(gameplay.enemiesToSpawn[enemy], new Vector3(x, y, 0f), Quaternion.identity);
	}

	/// <summary>Stops the craft sinking and brings it in through zone 2 to zone 1.</summary>
	public void HoldInZoneOne()
	{
		Gameplay.orbitShrinkSpeed = 0f;
		Craft.localPosition = new Vector3(0f, 1.7f, 0f);
		Run("wait 0.1");
		Craft.localPosition = new Vector3(0f, 1.0f, 0f);
	}

	/// <summary>An enemy comes within that distance of the held craft and leaves at once.</summary>
	public string NearMiss(float distance)
	{
		Gameplay.orbitShrinkSpeed = 0f;
		var enemy = Spawn(0, Craft.position.x + distance, Craft.position.y);
		Engine.Step(1f / 60f);
		enemy.transform.position = new Vector3(8f, 4f, 0f);
		return Run("wait 0.05");
	}

	public static int Count(string text, string part)
	{
		int n = 0;
		for (int i = text.IndexOf(part); i >= 0; i = text.IndexOf(part, i + part.Length)) n++;
		return n;
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}
}
