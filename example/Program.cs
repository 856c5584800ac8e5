/*
 * Drives the game without a window: Main builds the scene through Start, then passes each line of
 * standard input to Execute until the input ends or Execute reports that the game has quit. Time
 * moves only through Frames, which steps the engine by a fixed 1/60 second per frame and stops
 * early once a quit is requested. Key, axis and click commands set an input, run frames, clear it
 * and run one more frame.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Runs the scene at 60 frames a second on commands read from standard input, one a line
/// (# starts a comment): wait SECONDS, press NAME, hold SECONDS NAME, axis SECONDS VALUE NAME,
/// click NAME, show [NAME]. The run ends with the input or when the game quits.
/// </summary>
public static class Program
{
	const float Frame = 1f / 60f;

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.In.ReadLine()) != null)
			if (!Execute(line)) break;
	}

	/// <summary>Builds the scene and runs its first frame.</summary>
	public static void Start()
	{
		Scene.Build();
		Frames(1);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Application.quitRequested; i++) Engine.Step(Frame);
	}

	static int FramesFor(string seconds)
	{
		// Rounds seconds times 60 to the nearest frame: "0.5" gives 30, "0.01" gives 1 and "0"
		// gives none. The number is always read with a dot as decimal mark.
		return (int)Math.Round(float.Parse(seconds, CultureInfo.InvariantCulture) * 60f);
	}

	static void Hold(string name, int frames)
	{
		Engine.SetKey(name, true);
		Frames(frames);
		Engine.SetKey(name, false);
		// The extra frame lets scripts see the release before the next command runs.
		Frames(1);
	}

	/// <summary>Runs one command; false once the game has quit.</summary>
	public static bool Execute(string line)
	{
		int hash = line.IndexOf('#');
		if (hash >= 0) line = line.Substring(0, hash);
		line = line.Trim();
		if (line.Length == 0) return true;
		Console.WriteLine("> " + line);
		// At most four words, so for axis the fourth keeps the rest of the line, spaces included.
		// The variable rest is everything after the first space, so "press mouse 0" holds the key
		// "mouse 0".
		string[] words = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		string rest = words.Length > 1 ? line.Substring(line.IndexOf(' ') + 1) : "";
		switch (words[0])
		{
			case "wait":
				Frames(FramesFor(words[1]));
				break;
			case "press":
				Hold(rest, 1);
				break;
			case "hold":
				// For "hold 2 Jump" this holds "Jump" for 120 frames.
				Hold(rest.Substring(rest.IndexOf(' ') + 1), FramesFor(words[1]));
				break;
			case "axis":
				string axis = string.Join(" ", words, 3, words.Length - 3);
				Engine.SetAxis(axis, float.Parse(words[2], CultureInfo.InvariantCulture));
				Frames(FramesFor(words[1]));
				Engine.SetAxis(axis, 0f);
				Frames(1);
				break;
			case "click":
				var target = Engine.Find(rest);
				if (target == null)
				{
					Console.WriteLine("no active object " + rest);
					break;
				}
				// Puts the mouse over the object's world position as the main camera projects it,
				// then presses mouse button 0 for one frame.
				Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
				Hold("mouse 0", 1);
				break;
			case "show":
				if (rest.Length == 0)
					foreach (var root in Engine.Roots()) Show(root.transform, "");
				else if (Engine.Find(rest) != null)
					Show(Engine.Find(rest).transform, "");
				else
					Console.WriteLine("no active object " + rest);
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
		return !Application.quitRequested;
	}

	static void Show(Transform t, string indent)
	{
		var go = t.gameObject;
		// An inactive object hides its whole subtree, because its children are never visited.
		if (!go.activeInHierarchy) return;
		string line = indent + go.name;
		var text = go.GetComponent<TextMesh>();
		if (text != null) line += " text \"" + text.text + "\"";
		var sprite = go.GetComponent<SpriteRenderer>();
		if (sprite != null && sprite.sprite != null) line += " sprite " + sprite.sprite.name;
		var mesh = go.GetComponent<MeshRenderer>();
		if (mesh != null && mesh.sharedMaterial != null) line += " material " + mesh.sharedMaterial.name;
		var renderer = go.GetComponent<Renderer>();
		if (renderer != null && !renderer.enabled) line += " hidden";
		var particles = go.GetComponent<ParticleSystem>();
		if (particles != null && particles.isPlaying) line += " playing";
		line += " at " + t.position;
		if (t.localScale != Vector3.one) line += " scale " + t.localScale;
		Console.WriteLine(line);
		for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), indent + "  ");
	}
}
