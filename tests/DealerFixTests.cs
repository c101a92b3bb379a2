/*
 * These tests check the mod's handling of deals. A deal given to an added customer before it is
 * ready is held and handed over on a later tick. A held deal that has ended is dropped, and a
 * hand-over that throws is logged and dropped without stopping the others. Vanilla customers take
 * deals directly. Each player dealer's list loses null, duplicate and ended contracts.
 */
using System;
using System.Collections.Generic;
using HarmonyLib;
using Il2CppScheduleOne.Economy;
using Il2CppScheduleOne.NPCs;
using Il2CppScheduleOne.Quests;
using UnityEngine;
using Xunit;

namespace AddNpcs.Tests;

public class DealerFixTests
{
	/// <summary>
	/// The stub treats a customer as ready once both fields are non-null.
	/// </summary>
	private static void MakeReady(Customer c)
	{
		c._attendDealBehaviour = new object();
		c.completeContractChoice = new object();
	}

	[Fact]
	public void HeldDealIsHandedOverOnTheTickAfterReady()
	{
		var mod = Host.Play("10");
		var c = Host.Customer("an_rafael");
		var deal = new Contract { State = EQuestState.Active };

		c.AssignContract(deal);
		Host.Frame(mod, 0f);
		Assert.Null(c.CurrentContract);

		MakeReady(c);
		// The deal is still held at 1.9 s and arrives at 2 s, so hand-over waits for the next tick
		// and does not happen as soon as the customer is ready.
		Host.Frame(mod, 1.9f);
		Assert.Null(c.CurrentContract);
		Host.Frame(mod, 2f);
		Assert.Same(deal, c.CurrentContract);
	}

	[Fact]
	public void HeldDealThatEndedIsDroppedAndVanillaCustomersAreNotHeld()
	{
		var mod = Host.Play("10");
		var c = Host.Customer("an_theo");
		var deal = new Contract { State = EQuestState.Active };
		c.AssignContract(deal);
		// The deal ends while it is held, so at the first tick it is dropped and not handed over.
		deal.State = EQuestState.Completed;
		MakeReady(c);
		Host.Frame(mod, 0f);
		Assert.Null(c.CurrentContract);

		var go = new GameObject();
		var vanilla = go.AddComponent<Customer>();
		vanilla.NPC = go.AddComponent<NPC>();
		vanilla.NPC.ID = "kyle_cooley";
		// Vanilla customers are not held, so the assignment takes effect immediately even though
		// readiness was never set.
		vanilla.AssignContract(deal);
		Assert.Same(deal, vanilla.CurrentContract);
	}

	private static Contract _broken;
	/// <summary>
	/// As a Harmony prefix, this runs before AssignContract, and its exception comes out of the
	/// patched call only for _broken.
	/// </summary>
	private static void Throw(Contract contract)
	{
		if (contract == _broken) throw new InvalidOperationException("contract gone");
	}

	[Fact]
	public void HandOverThatThrowsIsDroppedAndTheOtherHeldDealStillGoesThrough()
	{
		var mod = Host.Play("10");
		var a = Host.Customer("an_rafael");
		var b = Host.Customer("an_theo");
		var deal = new Contract { State = EQuestState.Active };
		_broken = new Contract { State = EQuestState.Active };
		a.AssignContract(deal);
		b.AssignContract(_broken);
		MakeReady(a);
		MakeReady(b);

		var h = new Harmony("tests.throw");
		h.Patch(AccessTools.Method(typeof(Customer), "AssignContract"), prefix: new HarmonyMethod(typeof(DealerFixTests), nameof(Throw)));
		try { Host.Frame(mod, 0f); }
		finally { h.UnpatchAll("tests.throw"); }
		Assert.Same(deal, a.CurrentContract);
		Assert.Contains("Add NPCs: deal hand-over (contract gone).", Host.Log.ToString());

		// The thrown hand-over is not retried, and b stays without a contract at the next tick.
		Host.Frame(mod, 2f);
		Assert.Null(b.CurrentContract);
	}

	[Fact]
	public void DealerListsLoseNullDuplicateAndEndedContracts()
	{
		var mod = Host.Play("10");
		var a = new Contract { State = EQuestState.Active };
		var c = new Contract { State = EQuestState.Inactive };
		var dealer = new Dealer { FirstName = "Benji" };
		// Of the five entries, the second wrapper of a, the completed contract and the null entry
		// are removed. The inactive contract c is kept, which gives the count of 3.
		dealer.ActiveContracts.AddRange(new[] { a, new Contract { Pointer = a.Pointer }, new Contract { State = EQuestState.Completed }, null, c });
		Dealer.AllPlayerDealers.Add(dealer);

		Host.Frame(mod, 0f);
		Assert.Equal(new List<Contract> { a, c }, dealer.ActiveContracts);
		Assert.Contains("Add NPCs: tidied 3 stale deal(s) from Benji.", Host.Log.ToString());
	}
}
