/*
 * A Harmony prefix on Customer.AssignContract parks contracts meant for added customers that
 * aren't ready yet. Update, called every frame by AddNpcsCore, checks the parked list every two
 * seconds of unscaled time and calls AssignContract again once a customer is ready. The same
 * two-second tick sweeps the player dealers' active contract lists, and Reset empties the list
 * between scene loads.
 */
using System;
using System.Collections.Generic;
using HarmonyLib;
using Il2CppScheduleOne.Economy;
using Il2CppScheduleOne.Quests;
using UnityEngine;
using Time = UnityEngine.Time;

namespace AddNpcs;

/// <summary>
/// When a contract is assigned to one of our customers before its deal behaviour and complete-contract
/// choice exist, the hand-over is held back and retried every two seconds until they do.
/// Our customers are identified by the NPC id prefix "an_", never by name.
/// It also tidies the player dealers' active contract lists.
/// </summary>
internal static class DealerFix
{
	/// <summary>
	/// Held hand-overs; an entry leaves when it is handed over, found null, or throws.
	/// </summary>
	private static readonly List<(Customer c, Contract k)> _waiting = new();
	/// <summary>
	/// Unscaled time of the next check; 0 makes the first Update after Reset run at once.
	/// </summary>
	private static float _next;

	public static void Patch(Harmony h)
	{
		var m = AccessTools.Method(typeof(Customer), "AssignContract");
		if (m != null)
			h.Patch(m, prefix: new HarmonyMethod(typeof(DealerFix), nameof(BeforeAssign)));
	}

	// Ready once the deal behaviour and the complete-contract choice are set.
	// Best effort: on an error act as if ready, so a deal in the moment still goes through.
	private static bool Ready(Customer c)
	{
		try { return c._attendDealBehaviour != null && c.completeContractChoice != null; }
		catch { return true; }
	}

	// Only our customers' ids ("an_..."), never a vanilla NPC's.
	private static bool Ours(Customer c)
	{
		try
		{
			var id = c.NPC != null ? c.NPC.ID : null;
			return id != null && id.StartsWith("an_", StringComparison.Ordinal);
		}
		catch { return false; }
	}

	// TRUE: run the game's own AssignContract. FALSE: hold it and finish once ready.
	private static bool BeforeAssign(Customer __instance, Contract contract)
	{
		if (__instance == null || contract == null || !Ours(__instance) || Ready(__instance))
			return true; // not one of ours, or already ready

		_waiting.Add((__instance, contract));
		return false;
	}

	public static void Reset()
	{
		_waiting.Clear();
		_next = 0f;
	}

	public static void Update()
	{
		var now = Time.unscaledTime;
		// Unscaled time keeps the two-second tick running whatever the game's time scale is.
		if (now < _next) return;
		_next = now + 2f;

		// Walks backwards so RemoveAt doesn't shift entries not yet visited.
		for (var i = _waiting.Count - 1; i >= 0; i--)
		{
			var (c, k) = _waiting[i];
			// Cleared once the entry is removed below, so the catch never removes a second one.
			var held = true;
			try
			{
				if (c == null || k == null) { _waiting.RemoveAt(i); continue; }
				if (!Ready(c)) continue;
				_waiting.RemoveAt(i);
				held = false;
				// The repeated call passes through BeforeAssign again, which now sees the customer
				// ready and lets the game's method run; contracts in any other state are dropped
				// without being assigned.
				if (k.State == EQuestState.Active || k.State == EQuestState.Inactive)
					c.AssignContract(k);
			}
			catch (Exception e)
			{
				if (held) _waiting.RemoveAt(i);
				AddNpcsCore.Log?.Warning($"Add NPCs: deal hand-over ({e.Message}).");
			}
		}

		CleanDealers(); // every two seconds, with the check above
	}

	/// <summary>
	/// Sweeps the active contracts of every player dealer and removes empty entries, duplicates and
	/// contracts that are over (Completed, Failed, Expired, Cancelled).
	/// </summary>
	private static void CleanDealers()
	{
		try
		{
			var all = Dealer.AllPlayerDealers;
			if (all == null) return;
			for (var d = 0; d < all.Count; d++)
			{
				var dealer = all[d];
				if (dealer == null) continue;
				var active = dealer.ActiveContracts;
				if (active == null || active.Count == 0) continue;

				// Duplicates are found by native object pointer, so two wrappers of the same
				// contract count as one.
				var seen = new HashSet<IntPtr>();
				var cut = 0;
				for (var j = 0; j < active.Count; j++)
				{
					var k = active[j];
					// Only the first copy of a contract listed more than once stays.
					var bad = k == null || !seen.Add(k.Pointer);
					if (!bad)
					{
						var st = k.State;
						bad = st == EQuestState.Completed || st == EQuestState.Failed
							|| st == EQuestState.Expired || st == EQuestState.Cancelled;
					}
					if (!bad) continue;
					active.RemoveAt(j);
					// Steps back after a removal so the entry moved into slot j is checked too;
					// e.g. [A, A, B completed] ends as [A] with cut 2.
					j--;
					cut++;
				}
				if (cut > 0) AddNpcsCore.Log?.Msg($"Add NPCs: tidied {cut} stale deal(s) from {dealer.FirstName}.");
			}
		}
		catch { }
	}
}
