/*
 * Polled every frame from AddNpcsCore, Update waits for its timer and then gives each NPC whose id
 * starts with "an_" the closest DeliveryLocation as its deal spot. Reset arms that timer on each
 * Main load.
 */
using System;
using MelonLoader;
using Il2CppScheduleOne.Economy;
using Il2CppScheduleOne.NPCs;
using Time = UnityEngine.Time;
using Object = UnityEngine.Object;

namespace AddNpcs;

/// <summary>
/// After the main scene loads, points each new customer's OverrideCustomerDealLocation component
/// (added if missing) at the DeliveryLocation nearest to them. It retries every ten seconds until
/// at least one new customer has been found, then stops.
/// </summary>
internal static class DealSpots
{
	private static float _next;
	private static bool _done;

	public static void Reset()
	{
		_done = false;
		_next = Time.unscaledTime + 15f; // first try 15 seconds after the scene loads
	}

	public static void Update()
	{
		if (_done || Time.unscaledTime < _next) return;
		_next = Time.unscaledTime + 10f;

		try
		{
			var locations = Object.FindObjectsOfType<DeliveryLocation>();
			// With no locations yet it returns without setting _done, so the next try comes ten
			// seconds later.
			if (locations == null || locations.Length == 0) return;

			var changed = 0;
			var found = 0;
			foreach (var npc in Object.FindObjectsOfType<NPC>())
			{
				string id = null;
				try { id = npc != null ? npc.ID : null; } catch { }
				if (id == null || !id.StartsWith("an_", StringComparison.Ordinal)) continue;

				found++;
				var pos = npc.transform.position;
				DeliveryLocation best = null;
				var bestD = float.MaxValue;
				foreach (var location in locations)
				{
					if (location == null) continue;
					// Squared distance ranks locations the same as real distance without taking a
					// square root.
					var d = (location.transform.position - pos).sqrMagnitude;
					if (d < bestD) { bestD = d; best = location; }
				}
				if (best == null) continue;

				// Assign the meeting spot directly, adding the component if it is missing.
				var comp = npc.gameObject.GetComponent<OverrideCustomerDealLocation>()
					?? npc.gameObject.AddComponent<OverrideCustomerDealLocation>();
				// Only components whose location differed are counted in changed, for the log line
				// below.
				if (comp.Location != best)
				{
					comp.Location = best;
					changed++;
				}
			}

			if (found > 0) { _done = true; AddNpcsCore.Log?.Msg($"Add NPCs: {found} new customer(s) meet dealers at the town's own deal spots ({changed} set)."); }
		}
		catch (Exception e) { AddNpcsCore.Log?.Warning($"Add NPCs: deal spots ({e.Message})."); _done = true; }
	}
}
