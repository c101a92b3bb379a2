/*
 * This test checks when and where the mod pins an added customer's deal spot. It does nothing
 * while no delivery location exists, tries again 10 s later, picks the location nearest each
 * customer's home and leaves vanilla NPCs alone. Once a spot is set it is not revisited.
 */
using System.Linq;
using Il2CppScheduleOne.Economy;
using Il2CppScheduleOne.NPCs;
using S1API.Map;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace AddNpcs.Tests;

public class DealSpotsTests
{
	private static DeliveryLocation Place(Vector3 at)
	{
		var l = new GameObject().AddComponent<DeliveryLocation>();
		l.transform.position = at;
		return l;
	}

	/// <summary>
	/// This gives null when the NPC has no override component yet.
	/// </summary>
	private static DeliveryLocation SpotOf(string id) =>
		Object.FindObjectsOfType<NPC>().Single(n => n.ID == id).gameObject.GetComponent<OverrideCustomerDealLocation>()?.Location;

	[Fact]
	public void NewCustomersMeetAtTheNearestLocationAfterARetry()
	{
		var mod = Host.Play("10");
		var vanilla = new GameObject().AddComponent<NPC>();
		vanilla.ID = "kyle_cooley";

		Host.Frame(mod, 14.9f);
		Host.Frame(mod, 15f); // no locations yet: next try at 25 s
		// These locations sit exactly on Rafael's home and on Theo's home (Downtown slot 2), so
		// the nearest choice cannot be a tie.
		var north = Place(Spots.For(Region.Northtown, 0)[0]);
		var down = Place(Spots.For(Region.Downtown, 2)[0]);
		Host.Frame(mod, 24.9f);
		Assert.Null(SpotOf("an_rafael"));

		Host.Frame(mod, 25f);
		Assert.Same(north, SpotOf("an_rafael"));
		Assert.Same(down, SpotOf("an_theo"));
		Assert.Null(vanilla.gameObject.GetComponent<OverrideCustomerDealLocation>());
		Assert.Contains("Add NPCs: 10 new customer(s) meet dealers at the town's own deal spots (10 set).", Host.Log.ToString());

		// Done after the first find: a nearer location placed later is never taken.
		Place(Spots.For(Region.Downtown, 2)[0]);
		// The chosen location is moved far away after a nearer copy is placed, and the check at 60
		// s must still find the original.
		down.transform.position = new Vector3(1000f, 0f, 1000f);
		Host.Frame(mod, 60f);
		Assert.Same(down, SpotOf("an_theo"));
	}
}
