/*
 * Route positions for the added customers, read by AddedCustomer.ConfigurePrefab. Each region has
 * a ring of eight points around its centre; a customer's six spots walk that ring from a start
 * set by how many earlier roster entries share its region, so two customers of one region never
 * stand on the same point at the same hour.
 */
using System;
using System.Collections.Generic;
using S1API.Map;
using UnityEngine;

namespace AddNpcs;

/// <summary>
/// Gives the six daily route spots of the customer at a roster slot; spots[0] is their home, where
/// they spawn and where the day starts and ends.
/// </summary>
internal static class Spots
{
	/// <summary>Centre of each region's ring of spots, in world units.</summary>
	private static readonly Dictionary<Region, Vector3> Centres = new()
	{
		[Region.Northtown] = new Vector3(-40f, 1f, 80f),
		[Region.Westville] = new Vector3(-150f, 1f, 20f),
		[Region.Downtown]  = new Vector3(20f, 1f, 40f),
		[Region.Docks]     = new Vector3(-70f, 1f, -70f),
		[Region.Suburbia]  = new Vector3(80f, 1f, -40f),
		[Region.Uptown]    = new Vector3(110f, 1f, 60f),
	};

	private const int Ring = 8;
	private const float Radius = 18f;

	public static Vector3[] For(Region region, int index)
	{
		// With five customers a region, ranks 0 to 4 start at different ring points, and each
		// stop moves all of them one point on, so they stay apart all day.
		var rank = 0;
		for (var i = 0; i < index && i < Roster.All.Length; i++)
			if (Roster.All[i].Region == region) rank++;

		var centre = Centres[region];
		var spots = new Vector3[6];
		for (var s = 0; s < spots.Length; s++)
		{
			var angle = (rank + s) % Ring * (2f * MathF.PI / Ring);
			spots[s] = new Vector3(centre.x + Radius * MathF.Cos(angle), centre.y, centre.z + Radius * MathF.Sin(angle));
		}
		return spots;
	}
}
