using HarmonyLib;
using Il2CppScheduleOne.Economy;
using MelonLoader;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace AddNpcs;

// How many new customers to add (0-30, Mod Settings), spread across every neighbourhood. Every slot is
// built into the mod, and the ones past that number are removed when S1API scans for NPC types. Change
// this between games, then restart, not mid-save.
public sealed class AddNpcsCore : MelonMod
{
    private static MelonPreferences_Entry<int> _count;
    internal static MelonLogger.Instance Log;
    private static bool ScanMissing;
    private static int KeepOverride = -1;

    /// <summary>
    /// Falls back to 10 when the setting hasn't been created, and always clamps to 0-30.
    /// </summary>
    internal static int Count => Math.Clamp(_count?.Value ?? 10, 0, 30);

    public override void OnInitializeMelon()
    {
        Log = LoggerInstance;
        try
        {
            _count = (MelonPreferences.GetCategory("AddNpcs") ?? MelonPreferences.CreateCategory("AddNpcs", "Add NPCs"))
                .CreateEntry("NumberOfNewCustomers", 10, "Number of new customers (1-30)",
                    "How many new customers to add to Hyland Point, from 1 to 30 (0 turns them all off). Spread across every "
                    + "neighbourhood. Applies after a game restart.");
            // Out-of-range values are written back and saved, so the file shows the number
            // actually used.
            if (_count.Value < 0 || _count.Value > 30) { _count.Value = Math.Clamp(_count.Value, 0, 30); MelonPreferences.Save(); }
            // S1API's scan for NPC types, found by name.
            MethodInfo add = typeof(S1API.Entities.NPC).Assembly.GetType("S1API.Internal.Utils.ReflectionUtils")
                ?.GetMethod("AddDerivedTypes", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            // Without the scan hook nothing is filtered, so all thirty slots load whatever the
            // setting says.
            if (add == null)
            {
                Log.Error("Add NPCs: this S1API version isn't supported (no NPC scan found), so every added customer loads.");
                ScanMissing = true;  KeepOverride = 0;
            }
            else { HarmonyInstance.Patch(add, postfix: new HarmonyMethod(typeof(AddNpcsCore), nameof(DerivedPost))); }
            Log.Msg($"Add NPCs loaded: {Count} new customer{(Count == 1 ? "" : "s")} (change it in Mod Settings or MelonPreferences, 1-30, then restart).");
        }
        catch (Exception e) { Log.Error("Add NPCs couldn't start: " + e.Message + ". It needs MelonLoader 0.7 and S1API (Wren fork) 3.2.3 or newer."); }
    }

    // What to keep = the N smallest-indexed "AddedCustomerNN" in our own assembly; the rest are removed
    // from the list of types S1API found.
    private static void DerivedPost(Type baseType, Assembly assembly, List<Type> derivedClasses)
    {
        // Only our own assembly's scan is trimmed; the lists for other assemblies are left alone.
        if (derivedClasses == null || assembly != typeof(AddNpcsCore).Assembly) return;
        int keep = KeepOverride >= 0 ? KeepOverride : Count;
        // With Count 10, AddedCustomer10 to 29 are removed and 00 to 09 stay; the abstract base is
        // never removed.
        derivedClasses.RemoveAll(t =>
        {
            if (t == null || t.Assembly != assembly || t.IsAbstract) return false;
            // For "AddedCustomer07", Substring(13) is "07", which parses as slot 7.
            string n = t.Name;
            // "AddedCustomer" is 13 chars, so the slot number (00 .. 29) is what follows it.
            return n.StartsWith(nameof(AddedCustomer), StringComparison.Ordinal) && n.Length >= 15
                && int.TryParse(n.Substring(13), out int slot) && slot >= keep;
        });
    }

    public override void OnSceneWasInitialized(int buildIndex, string sceneName)
    {
        // Every load of the Main scene restarts the search, with the first try 15 seconds later.
        if (sceneName == "Main") DealSpots.Reset();
    }

    public override void OnUpdate()
    {
        DealSpots.Update();
        DealerFix.Update();
    }
}

// Binds each added customer's deals to the nearest of the town's own delivery locations, the same kind
// of spot the vanilla people meet at. It retries every few seconds after the main scene loads until the
// map has its spots and our people exist, then stops.
internal static class DealSpots
{
    private static float _next;
    private static bool _done;

    /// <summary>
    /// Unscaled time is used, so pausing or a changed time scale doesn't delay the retries.
    /// </summary>
    public static void Reset() { _done = false; _next = Time.unscaledTime + 15f; }

    public static void Update()
    {
        if (_done || Time.unscaledTime < _next) return;
        _next = Time.unscaledTime + 10f;
        try
        {
            var spots = GameObject.FindObjectsOfType<DeliveryLocation>();
            // If there are no delivery locations yet, it tries again on the next tick.
            if (spots == null || spots.Length == 0) return;
            var all = GameObject.FindObjectsOfType<Il2CppScheduleOne.NPCs.NPC>();
            int done = 0, set = 0;
            foreach (var npc in all)
            {
                string id = null; try { id = npc?.ID; } catch { }
                // Only NPCs whose id starts with "an_" are bound; all others are skipped and not
                // counted.
                if (id == null || !id.StartsWith("an_", StringComparison.Ordinal)) continue;
                done++;
                // Where they already stand: bind the deal to the nearest spot the town deals at.
                Vector3 pos = npc.transform.position;
                DeliveryLocation best = null; float bd = float.MaxValue;
                foreach (var s in spots)
                {
                    if (s == null) continue;
                    // Squared distance picks the same nearest spot without taking a square root.
                    var d = (s.transform.position - pos).sqrMagnitude;
                    if (d < bd) { bd = d; best = s; }
                }
                if (best == null) continue;
                // Override their deal location with that spot, adding the component if needed.
                var ov = npc.gameObject.GetComponent<OverrideCustomerDealLocation>()
                         ?? npc.gameObject.AddComponent<OverrideCustomerDealLocation>();
                // set counts only changes, so an NPC already bound to its nearest spot adds
                // nothing.
                if (ov.Location != best) { ov.Location = best; set++; }
            }
            // It stops after the first pass that finds any of them; until then it retries every 10
            // seconds.
            if (done > 0)
            {
                _done = true;
                AddNpcsCore.Log?.Msg("Add NPCs: " + done + " new customer(s) meet dealers at the town's own deal spots (" + set + " set).");
            }
        }
        catch (Exception ex)
        {
            AddNpcsCore.Log?.Warning("Add NPCs: deal spots (" + ex.Message + ").");
            _done = true; // don't retry a failure every few seconds for the whole session
        }
    }
}
