/*
 * These tests check how the mod reads its customer count at start. Out-of-range values are clamped
 * and written back, and a missing file gives 10 without creating one. They also check how the NPC
 * type scan is trimmed to slots below the count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MelonLoader;
using S1API.Entities;
using S1API.Internal.Utils;
using Xunit;

namespace AddNpcs.Tests;

public class StartTests
{
	[Fact]
	public void OutOfRangeCountIsClampedAndSaved()
	{
		// 45 is above the range, so 30 is used and saved into the settings file.
		Host.Start("45");
		Assert.Equal(30, AddNpcsCore.Count);
		Assert.Contains("NumberOfNewCustomers = 30", File.ReadAllLines(MelonPreferences.FilePath));
		Assert.Contains("[AddNpcsCore] Add NPCs loaded: 30 new customers", Host.Log.ToString());
	}

	[Fact]
	public void CountDefaultsToTenAndAnInRangeValueIsReadWithoutSaving()
	{
		// With no file the default of 10 applies, and no save happens because nothing was changed.
		Host.Start(null);
		Assert.Equal(10, AddNpcsCore.Count);
		Assert.False(File.Exists(MelonPreferences.FilePath));

		Host.Start("1");
		Assert.Equal(1, AddNpcsCore.Count);
		// A count of 1 uses the singular "customer" in the log.
		Assert.Contains("Add NPCs loaded: 1 new customer (", Host.Log.ToString());
	}

	[Fact]
	public void ScanKeepsOnlySlotsBelowCount()
	{
		Host.Start("12");
		var made = NPC.CreateAll(typeof(AddNpcsCore).Assembly);
		Assert.Equal(Enumerable.Range(0, 12).Select(i => $"AddedCustomer{i:00}"), made.Select(n => n.GetType().Name).Order());
	}

	[Fact]
	public void ScanTrimLeavesOtherAssembliesAndTheBaseAlone()
	{
		// With a count of 0, scanning S1API's own assembly keeps the entry already in the list.
		// Scanning the mod's assembly adds no added-customer slot and leaves the base type in
		// place.
		Host.Start("0");
		var other = new List<Type> { typeof(AddedCustomer15) };
		ReflectionUtils.AddDerivedTypes(typeof(NPC), typeof(NPC).Assembly, other);
		Assert.Equal(new[] { typeof(AddedCustomer15) }, other);

		var mine = new List<Type> { typeof(AddedCustomer) };
		ReflectionUtils.AddDerivedTypes(typeof(NPC), typeof(AddNpcsCore).Assembly, mine);
		Assert.Equal(new[] { typeof(AddedCustomer) }, mine);
	}
}
