/*
 * Builds each added customer from its roster entry: ConfigurePrefab reads Roster.All at the
 * subclass's Index and takes that region's route spots from Spots.For. It passes identity, look,
 * customer data, connections and schedule to S1API's prefab builder, while Dress turns the
 * PersonSpec into avatar layers. OnCreated builds the avatar and enables the schedule once the NPC
 * exists. The thirty sealed subclasses differ only in Index, so the two-digit number in each class
 * name matches its roster slot, which AddNpcsCore relies on when it trims S1API's scan.
 */
using System;
using System.Collections.Generic;
using S1API.Entities;
using S1API.Entities.Customer;
using S1API.Entities.Relation;
using S1API.Entities.Schedule;
using S1API.Map;
using S1API.Products;
using S1API.Properties.Interfaces;
using UnityEngine;

namespace AddNpcs;

/// <summary>
/// The <see cref="AddedCustomer"/> base gives each new customer its identity, appearance, customer
/// data, connections and daily route, all taken from its roster entry at <see cref="Index"/>.
/// </summary>
public abstract class AddedCustomer : NPC
{
	/// <summary>
	/// Vanilla customer ids per region, used only to pick two existing connections for each added
	/// customer; a region missing from this table gets no vanilla connections, only added ones.
	/// </summary>
	private static readonly Dictionary<Region, string[]> Vanilla = new()
	{
		[Region.Northtown]         = new[] { "kyle_cooley", "jessi_waters", "peggy_myers", "mick_lubbin", "sam_thompson", "chloe_bowers", "austin_steiner", "ludwig_meyer", "beth_penn", "donna_martin", "geraldine_poon", "kathy_henderson" },
		[Region.Westville]         = new[] { "charles_rowland", "doris_lubbin", "jerry_montero", "keith_wagner", "meg_cooley", "dean_webster", "joyce_ball", "kim_delaney", "trent_sherman" },
		[Region.Downtown]          = new[] { "eugene_buckley", "jeff_gilmore", "elizabeth_homley", "greg_fliggle", "kevin_oakley", "jennifer_rivera", "louis_fourier", "philip_wentworth", "lucy_pennington", "randy_caulfield" },
		[Region.Docks]             = new[] { "billy_kramer", "anna_chesterfield", "cranky_frank", "lisa_gardener", "marco_baron", "genghis_barn", "javier_perez", "mac_cooper", "melissa_wood" },
		[Region.Suburbia]          = new[] { "carl_bundy", "dennis_kennedy", "alison_knight", "chris_sullivan", "hank_stevenson", "jack_knight", "jeremy_wilkinson", "jackie_stevenson", "harold_colt", "karen_kennedy" },
		[Region.Uptown]            = new[] { "fiona_hancock", "jen_heard", "lily_turner", "pearl_moore", "tobias_wentworth", "herbert_bleuball", "michael_boog", "ray_hoffman", "walter_cussler" },
	};

	/// <summary>Index into <see cref="Roster.All"/>.</summary>
	protected abstract int Index { get; }

	public override bool IsPhysical => true;
	public override bool IsCustomer => true;

	protected override void ConfigurePrefab(NPCPrefabBuilder b)
	{
		var n = Roster.All[Index];
		var p = n.P;
		// The route below reads spots[0] to spots[5], so For must return at least six positions;
		// spots[0] doubles as the spawn point and the first and last stop of the day.
		var spots = Spots.For(n.Region, Index);

		// Connections: two vanilla customers of the same region, then up to two other added
		// customers (within the configured count) who live in the same region.
		var others = new List<string>();
		if (Vanilla.TryGetValue(n.Region, out var pool) && pool.Length > 0)
		{
			// Steps three ids per slot so customers of one region tie to different vanilla people;
			// e.g. Index 4 in a 12-id pool gives 12 % 12 = 0 and 13 % 12 = 1, the first two ids.
			others.Add(pool[(Index * 3) % pool.Length]);
			others.Add(pool[(Index * 3 + 1) % pool.Length]);
		}
		var count = AddNpcsCore.Count;
		var local = 0;
		// Walks forward from the next slot, wrapping within the first count slots, and keeps the
		// first two that share the region and aren't already listed; with count 10 and Index 2 it
		// checks 3, 4, ..., 9, 0, 1 and skips 2 itself when the walk comes round.
		for (var offset = 0; offset < count && offset < Roster.All.Length; offset++)
		{
			if (local >= 2) break;
			var idx = (Index + 1 + offset) % Math.Max(1, Math.Min(count, Roster.All.Length));
			if (idx == Index) continue;
			var o = Roster.All[idx];
			if (o.Region != n.Region || others.Contains(o.P.Id)) continue;
			others.Add(o.P.Id);
			local++;
		}

		// The spec's id becomes the NPC id; DealerFix and DealSpots recognise added customers by
		// its "an_" prefix.
		b.WithIdentity(p.Id, p.First, p.Last)
		 .WithAppearanceDefaults(av => Dress(av, p))

		 // Spawn at the first spot of their route.
		 .WithSpawnPosition(spots[0])
		 .WithRegion(n.Region)

		 .EnsureCustomer()
		 .WithCustomerDefaults(cd =>
		 {
			 cd.WithSpending(p.MinSpend, p.MaxSpend)
			   .WithOrdersPerWeek(p.MinOrders, p.MaxOrders)
			   .WithPreferredOrderDay(p.OrderDay)
			   .WithOrderTime(p.OrderTime)
			   .WithStandards(p.Standards)
			   .AllowDirectApproach(true)
			   .GuaranteeFirstSample(true)
			   .WithMutualRelationRequirement(2f, 3.5f) // 2.0 to 3.5
			   .WithCallPoliceChance(0.08f)
			   .WithDependence(0.15f, 1.1f)
			   .WithAffinities(n.Drugs);
			 // Preferred properties are set only when the spec lists some, so a null or empty
			 // Likes leaves them unset here.
			 if (p.Likes != null && p.Likes.Length > 0) cd.WithPreferredProperties(p.Likes);
		 })
		 .WithRelationshipDefaults(r => r.WithDelta(1f).SetUnlocked(false).SetUnlockType(NPCRelationship.UnlockType.DirectApproach).WithConnectionsById(others))

		 // Daily route: home in the morning, five stops through the day, home for the night.
		 .WithSchedule(plan => plan
			.EnsureDealSignal()
			.WalkTo(spots[0], 700)              // wake at their home
			.WalkTo(spots[1], 930)
			.WalkTo(spots[2], 1200)
			.WalkTo(spots[3], 1430)
			.WalkTo(spots[4], 1700)
			.WalkTo(spots[5], 1930)
			.WalkTo(spots[0], 2200)             // home for the night
		 );
	}

	protected override void OnCreated()
	{
		// The base runs first; each later step has its own try so a failure building the avatar
		// still lets the schedule be enabled; either error is logged as a warning.
		base.OnCreated();
		try { Appearance.Build(); } catch (Exception e) { AddNpcsCore.Log?.Warning($"Add NPCs: avatar of {Roster.All[Index].P.Id} ({e.Message})."); }
		try { Schedule.Enable(); }  catch (Exception e) { AddNpcsCore.Log?.Warning($"Add NPCs: schedule of {Roster.All[Index].P.Id} ({e.Message})."); }
	}

	/// <summary>Applies the person's look (body, face, clothing and hair) to the avatar defaults.</summary>
	internal static void Dress(NPCPrefabBuilder.AvatarDefaultsBuilder av, PersonSpec p)
	{
		av.Gender = p.Gender;
		av.Height = p.Height;
		av.Weight = p.Weight;
		av.SkinColor = p.Skin;
		av.LeftEyeLidColor = p.Skin;
		av.RightEyeLidColor = p.Skin;
		av.EyeBallTint = Color.white;
		av.PupilDilation = 0.7f;
		// Specs with Gender above 0.5 get smaller, thinner eyebrows; at 0.5 or below they get full
		// scale and 0.9 thickness.
		av.EyebrowScale = p.Gender > 0.5f ? 0.85f : 1f;
		av.EyebrowThickness = p.Gender > 0.5f ? 0.6f : 0.9f;

		// A null hair path becomes an empty string rather than reaching the builder as null.
		av.HairPath = p.Hair ?? "";
		av.HairColor = p.HairCol;

		av.WithFaceLayer(p.Face, Color.black);
		// Top, bottom and shoes are always layered; head, chest and neck accessories only when the
		// spec names one.
		av.WithBodyLayer(p.Top, p.TopCol);
		av.WithBodyLayer(p.Bottom, p.BottomCol);
		av.WithAccessoryLayer(p.Shoes, p.ShoeCol);
		if (p.Head != null)  av.WithAccessoryLayer(p.Head, p.HeadCol);
		if (p.Chest != null) av.WithAccessoryLayer(p.Chest, p.ChestCol);
		if (p.Neck != null)  av.WithAccessoryLayer(p.Neck, p.NeckCol);
	}
}

// 30 classes, one per roster slot, so there is always room for a Mod Settings count up to 30
// (slots at or beyond the configured count are dropped from S1API's scan, see AddNpcsCore.DerivedPost).
// They stand in AddedCustomer00.cs to AddedCustomer29.cs.
