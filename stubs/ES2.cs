// Replacement for the save library (ES2) that SaveManager calls: Save, Load and Exists on
// "file?tag=name" and "file". Each file lives in the save folder (Application.persistentDataPath)
// and holds one "tag=value" a line, read back after a restart.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class ES2
{
	static string FilePath(string identifier)
	{
		int q = identifier.IndexOf('?');
		return Path.Combine(Application.persistentDataPath, q < 0 ? identifier : identifier.Substring(0, q));
	}

	static string Tag(string identifier)
	{
		int t = identifier.IndexOf("?tag=", StringComparison.Ordinal);
		return t < 0 ? null : identifier.Substring(t + 5);
	}

	static Dictionary<string, string> Read(string path)
	{
		var tags = new Dictionary<string, string>();
		if (File.Exists(path))
			foreach (var line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) tags[line.Substring(0, eq)] = line.Substring(eq + 1);
			}
		return tags;
	}

	public static void Save<T>(T value, string identifier)
	{
		string path = FilePath(identifier);
		var tags = Read(path);
		tags[Tag(identifier)] = Convert.ToString(value, CultureInfo.InvariantCulture);
		Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
		var lines = new List<string>();
		foreach (var pair in tags) lines.Add(pair.Key + "=" + pair.Value);
		File.WriteAllLines(path, lines);
	}

	public static T Load<T>(string identifier)
	{
		string value;
		if (!Read(FilePath(identifier)).TryGetValue(Tag(identifier), out value))
			throw new IOException("ES2: no tag " + Tag(identifier) + " in " + FilePath(identifier));
		return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
	}

	public static bool Exists(string identifier)
	{
		string path = FilePath(identifier), tag = Tag(identifier);
		return File.Exists(path) && (tag == null || Read(path).ContainsKey(tag));
	}
}
