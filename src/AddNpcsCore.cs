/*
 * Mod entry point: reads the customer count from MelonPreferences, patches S1API's subclass scan
 * so only that many AddedCustomer slots load, and installs DealerFix's hold on contract
 * hand-overs. On each load of the Main scene it resets DealSpots and DealerFix, and every frame it
 * drives both, which throttle themselves with their own timers.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using MelonLoader;
using HarmonyLib;
using S1API.Entities;

namespace AddNpcs;

public sealed class AddNpcsCore : MelonMod
{
	private static MelonPreferences_Entry<int> _count;
	internal static MelonLogger.Instance Log;
	private static bool ScanMissing;

	/// <summary>How many new customers to actually use (Mod Settings, applies after a restart).
	/// High amounts spread across every neighbourhood.</summary>
	internal static int Count => Math.Clamp(_count?.Value ?? 10, 0, 30);

	// When 0 or more, overrides Count as the number of customer classes kept in the scan.
	private static int KeepOverride = -1;

	public override void OnInitializeMelon()
	{
		Log = LoggerInstance;

		try
		{
			// How many new customers come along. A checkbox per customer would be 30 lines in the mod
			// settings, so it is one number instead (0 to 30, spread across every neighbourhood).
			var cat = MelonPreferences.GetCategory("AddNpcs") ?? MelonPreferences.CreateCategory("AddNpcs", "Add NPCs");
			_count = cat.CreateEntry("NumberOfNewCustomers", 10,
				"Number of new customers (1-30)",
				"How many new customers to add to Hyland Point, from 1 to 30 (0 turns them all off). Spread across every neighbourhood. Applies after a game restart.");
			// Out-of-range values are written back clamped and saved, so the stored setting
			// matches what Count returns.
			if (_count.Value < 0 || _count.Value > 30)
			{
				_count.Value = Math.Clamp(_count.Value, 0, 30);
				MelonPreferences.Save();
			}

			// S1API collects the NPC subclasses it knows by scanning the mod assemblies, so the
			// customers beyond the configured count are dropped by a postfix on that scan.
			var scan = typeof(NPC).Assembly
				.GetType("S1API.Internal.Utils.ReflectionUtils")?
				.GetMethod("AddDerivedTypes", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (scan == null)
			{
				// A newer S1API changed its internals: fail safe (load all), but say so loudly.
				Log.Error("Add NPCs: this S1API version isn't supported (no NPC scan found), so every added customer loads.");
				ScanMissing = true;
				KeepOverride = 0;
			}
			else HarmonyInstance.Patch(scan, postfix: new HarmonyMethod(typeof(AddNpcsCore), nameof(DerivedPost)));

			// Holds a deal hand-over to one of our customers until the dealer hook is up. See DealerFix.
			try { DealerFix.Patch(HarmonyInstance); } catch (Exception e) { Log.Warning($"Add NPCs: dealer fix ({e.Message})."); }
			Log.Msg($"Add NPCs loaded: {Count} new customer{(Count == 1 ? "" : "s")} (change it in Mod Settings or MelonPreferences, 1-30, then restart).");
		}
		catch (Exception e) { Log.Error($"Add NPCs couldn't start: {e.Message}. It needs MelonLoader 0.7 and S1API (Bars fork) 3.2.3 or newer."); }
	}

	// Removes this mod's customer classes whose slot number is at or beyond the kept count.
	private static void DerivedPost(Type baseType, Assembly assembly, List<Type> derivedClasses)
	{
		// Acts only on the list built for this assembly, leaving other assemblies' scans
		// untouched.
		if (derivedClasses == null || assembly != typeof(AddNpcsCore).Assembly) return;
		var keep = KeepOverride >= 0 ? KeepOverride : Count;
		// Class names are "AddedCustomer" (13 characters) plus a two-digit slot, so the text from
		// position 13 is the slot; with keep 10, AddedCustomer12 parses to 12 and is removed while
		// AddedCustomer09 stays.
		derivedClasses.RemoveAll(t =>
			t != null && t.Assembly == assembly && !t.IsAbstract &&
			t.Name.StartsWith("AddedCustomer", StringComparison.Ordinal) && t.Name.Length >= 15 &&
			int.TryParse(t.Name.Substring(13), out var i) && i >= keep);
	}

	public override void OnSceneWasInitialized(int buildIndex, string sceneName)
	{
		// Each load of Main restarts the deal-spot search and drops hand-overs still held from the
		// previous load.
		if (sceneName == "Main")
		{
			DealSpots.Reset();
			DealerFix.Reset();
		}
	}

	public override void OnUpdate()
	{
		DealSpots.Update();
		DealerFix.Update();
	}
}
