/*
 * These tests check that each added customer is built from its roster entry: names, region, home
 * spawn, a route of seven stops, connection ids, customer data and avatar layers. They also check
 * that Spots gives each slot six spots and a home of its own within its region. Each test first
 * sets the count through Host.Start and then runs S1API's scan.
 */
using System.Linq;
using Il2CppScheduleOne.Economy;
using S1API.Entities;
using S1API.Entities.Relation;
using S1API.Map;
using Xunit;

namespace AddNpcs.Tests;

public class CustomerTests
{
	[Fact]
	public void CustomerIsBuiltFromItsRosterEntry()
	{
		Host.Start("10");
		var made = NPC.CreateAll(typeof(AddNpcsCore).Assembly);
		var rafael = made.Single(n => n.Prefab.Id == "an_rafael");
		var b = rafael.Prefab;
		// Rafael is slot 0 and the first Northtown entry, so his rank is 0 and his spots are ring
		// points 0 to 5.
		var spots = Spots.For(Region.Northtown, 0);

		Assert.Equal(("Rafael", "Stone", Region.Northtown), (b.FirstName, b.LastName, b.Region));
		Assert.Equal(spots[0], b.SpawnPosition);
		Assert.Equal(spots[0], rafael.Game.transform.position);
		// There are six spots at 2.5 h steps from 0700, and then a seventh stop back home at 2200.
		Assert.Equal(new[] { 700, 930, 1200, 1430, 1700, 1930, 2200 }, b.Plan.Stops.Select(s => s.Time));
		Assert.Equal(new[] { spots[0], spots[1], spots[2], spots[3], spots[4], spots[5], spots[0] }, b.Plan.Stops.Select(s => s.Position));
		Assert.True(b.Plan.DealSignal);
		// Two Northtown vanilla ids, then the only other Northtown slot below 10.
		Assert.Equal(new[] { "kyle_cooley", "jessi_waters", "an_willow" }, b.Relationship.Connections);
		Assert.Equal(NPCRelationship.UnlockType.DirectApproach, b.Relationship.UnlockType);
		Assert.False(b.Relationship.Unlocked);
		Assert.Equal(Roster.All[0].Drugs, b.CustomerData.Affinities);
		Assert.Equal(Roster.All[0].P.Likes, b.CustomerData.PreferredProperties);
		Assert.Equal(new[] { "Face", "Body", "Body", "Accessory", "Accessory" }, b.Avatar.Layers.Select(l => l.Kind));
		Assert.True(rafael.Appearance.Built);
		Assert.True(rafael.Schedule.Enabled);
		// The Customer component sits on the same game object and points back to the game NPC.
		Assert.Same(rafael.Game, rafael.Game.gameObject.GetComponent<Customer>().NPC);

		// Suburbia has slot 4 alone below 10: the walk comes round to it and skips it.
		Assert.Equal(new[] { "alison_knight", "chris_sullivan" }, made.Single(n => n.Prefab.Id == "an_luna").Prefab.Relationship.Connections);
	}

	[Fact]
	public void ConnectionWalkWrapsToTheFirstSlots()
	{
		// A count of 30 makes slot 24 exist. Its connections after the vanilla ids come round to
		// an_rafael and an_willow.
		Host.Start("30");
		var last = NPC.CreateAll(typeof(AddNpcsCore).Assembly).Single(n => n.GetType() == typeof(AddedCustomer24));
		Assert.Equal(new[] { "kyle_cooley", "jessi_waters", "an_rafael", "an_willow" }, last.Prefab.Relationship.Connections);
	}

	[Fact]
	public void EverySlotHasSixSpotsAndOwnHome()
	{
		// Every region is tried with every index 0 to 29, including slots whose roster region
		// differs.
		foreach (var region in System.Enum.GetValues<Region>())
			for (var i = 0; i < 30; i++)
				Assert.True(Spots.For(region, i).Length >= 6);

		// Homes differ within a region because each slot's rank is different. Since the ring has
		// eight points, rank 8 would land on the same home as rank 0.
		foreach (var group in Enumerable.Range(0, Roster.All.Length).GroupBy(i => Roster.All[i].Region))
		{
			var homes = group.Select(i => Spots.For(group.Key, i)[0]).ToList();
			Assert.Equal(homes.Count, homes.Distinct().Count());
		}
	}
}
