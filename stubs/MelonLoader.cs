/*
 * Stand-in for the MelonLoader mod loader: the mod base class, its logger and its preferences.
 * Preferences live in one plain settings file, "[Category]" lines followed by "Key = value"
 * lines; an entry takes its value from that file when it is created and Save writes every entry
 * back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using HarmonyLib;

namespace MelonLoader;

public abstract class MelonMod
{
	public MelonLogger.Instance LoggerInstance { get; }
	public Harmony HarmonyInstance { get; }

	protected MelonMod()
	{
		LoggerInstance = new MelonLogger.Instance(GetType().Name);
		HarmonyInstance = new Harmony(GetType().FullName);
	}

	public virtual void OnInitializeMelon() { }
	public virtual void OnSceneWasInitialized(int buildIndex, string sceneName) { }
	public virtual void OnUpdate() { }
}

public static class MelonLogger
{
	public class Instance
	{
		private readonly string _name;
		public Instance(string name) => _name = name;
		public void Msg(string text) => Console.WriteLine($"[{_name}] {text}");
		public void Warning(string text) => Console.WriteLine($"[{_name}] [Warning] {text}");
		public void Error(string text) => Console.WriteLine($"[{_name}] [Error] {text}");
	}
}

public static class MelonPreferences
{
	/// <summary>The settings file; the host may point it elsewhere before the mods start.</summary>
	public static string FilePath = Path.Combine("UserData", "MelonPreferences.cfg");
	private static readonly Dictionary<string, MelonPreferences_Category> Categories = new();

	public static MelonPreferences_Category GetCategory(string identifier) =>
		Categories.GetValueOrDefault(identifier);

	public static MelonPreferences_Category CreateCategory(string identifier, string display_name) =>
		Categories[identifier] = new MelonPreferences_Category(identifier);

	public static void Save()
	{
		var lines = Categories.Values.SelectMany(c => c.Entries.Values
			.Select(e => $"{e.Identifier} = {e.Text}").Prepend($"[{c.Identifier}]"));
		Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
		File.WriteAllLines(FilePath, lines);
	}

	// The value stored for category/key in the settings file, or null.
	internal static string Stored(string category, string key)
	{
		if (!File.Exists(FilePath)) return null;
		string section = null;
		foreach (var raw in File.ReadAllLines(FilePath))
		{
			var line = raw.Trim();
			if (line.StartsWith('[') && line.EndsWith(']')) section = line[1..^1];
			else if (section == category && line.Split('=', 2) is [var k, var v] && k.Trim() == key) return v.Trim();
		}
		return null;
	}
}

public sealed class MelonPreferences_Category
{
	public string Identifier { get; }
	internal readonly Dictionary<string, MelonPreferences_Entry> Entries = new();
	internal MelonPreferences_Category(string identifier) => Identifier = identifier;

	public MelonPreferences_Entry<T> CreateEntry<T>(string identifier, T default_value, string display_name = null, string description = null)
	{
		var entry = new MelonPreferences_Entry<T>(identifier, default_value);
		var stored = MelonPreferences.Stored(Identifier, identifier);
		try { if (stored != null) entry.Value = (T)Convert.ChangeType(stored, typeof(T), CultureInfo.InvariantCulture); }
		catch (Exception e) when (e is FormatException or OverflowException) { }
		Entries[identifier] = entry;
		return entry;
	}
}

public abstract class MelonPreferences_Entry
{
	public string Identifier { get; protected init; }
	internal abstract string Text { get; }
}

public sealed class MelonPreferences_Entry<T> : MelonPreferences_Entry
{
	public T Value { get; set; }
	internal MelonPreferences_Entry(string identifier, T value) { Identifier = identifier; Value = value; }
	internal override string Text => Convert.ToString(Value, CultureInfo.InvariantCulture);
}
