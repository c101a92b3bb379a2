/*
 * Does the loader's and the game's part for the tests, as example/Program.cs does: a settings file
 * of its own, a fresh scene, the mod started and its log captured.
 */
using System;
using System.IO;
using System.Linq;
using AddNpcs;
using Il2CppScheduleOne.Economy;
using MelonLoader;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AddNpcs.Tests;

internal static class Host
{
	public static StringWriter Log;

	/// <summary>Writes the settings file (no file when count is null), clears the scene and
	/// starts the mod as MelonLoader does.</summary>
	public static AddNpcsCore Start(string count)
	{
		MelonPreferences.FilePath = Path.Combine(Path.GetTempPath(), $"addnpcs-{Guid.NewGuid():N}.cfg");
		if (count != null) File.WriteAllText(MelonPreferences.FilePath, $"[AddNpcs]\nNumberOfNewCustomers = {count}\n");
		foreach (var t in Object.FindObjectsOfType<Transform>()) Object.Destroy(t.gameObject);
		Dealer.AllPlayerDealers.Clear();
		Console.SetOut(Log = new StringWriter());
		var mod = new AddNpcsCore();
		mod.OnInitializeMelon();
		return mod;
	}

	/// <summary>Starts the mod, lets S1API create its customers and loads Main at time 0.</summary>
	public static AddNpcsCore Play(string count)
	{
		var mod = Start(count);
		S1API.Entities.NPC.CreateAll(typeof(AddNpcsCore).Assembly);
		Time.unscaledTime = 0f;
		mod.OnSceneWasInitialized(1, "Main");
		return mod;
	}

	public static void Frame(AddNpcsCore mod, float time)
	{
		Time.unscaledTime = time;
		mod.OnUpdate();
	}

	public static Customer Customer(string id) =>
		Object.FindObjectsOfType<Customer>().Single(c => c.NPC.ID == id);
}
