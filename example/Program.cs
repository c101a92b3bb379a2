/*
 * Does the loader's and the game's part, and no more: loads the mod, lets S1API create the added
 * customers, lays out a few deal spots and a player dealer, then runs 30 seconds of frames.
 * Usage: dotnet run --project example [-- settings-file]
 */
using System;
using System.Linq;
using AddNpcs;
using Il2CppScheduleOne.Economy;
using Il2CppScheduleOne.Quests;
using MelonLoader;
using UnityEngine;
using Object = UnityEngine.Object;

// An optional first argument replaces the settings path, and it has to be set before the mod
// starts, because each preference entry reads the file when it is created.
if (args.Length > 0) MelonPreferences.FilePath = args[0];
Console.WriteLine($"Settings: {MelonPreferences.FilePath}");

var mod = new AddNpcsCore();
mod.OnInitializeMelon();

// The mod is started first, as Host.Start does. The tests show that the scan then keeps only
// roster slots below the configured count, so the printed list depends on the settings file.
var npcs = S1API.Entities.NPC.CreateAll(typeof(AddNpcsCore).Assembly);
Console.WriteLine($"S1API created {npcs.Count}: {string.Join(", ", npcs.Select(n => n.GetType().Name))}");
foreach (var n in npcs)
{
	var b = n.Prefab;
	Console.WriteLine($"{b.Id} {b.FirstName} {b.LastName}, {b.Region}, spawn {b.SpawnPosition}, avatar built {n.Appearance.Built}, schedule on {n.Schedule.Enabled}");
	// The time is printed with the format 0000, so a stop at 700 shows as 0700, directly followed
	// by its position.
	Console.WriteLine($"  route: {string.Join(" ", b.Plan.Stops.Select(s => $"{s.Time:0000}{s.Position}"))}");
	Console.WriteLine($"  connections: {string.Join(", ", b.Relationship.Connections)}; unlock {b.Relationship.UnlockType}; " +
		$"affinities {string.Join(", ", b.CustomerData.Affinities.Select(a => $"{a.Item1} {a.Item2}"))}");
}

// A player dealer whose list holds one contract twice and one that is over.
var open = new Contract { State = EQuestState.Active };
var dealer = new Dealer { FirstName = "Benji" };
// The second contract copies the first one's Pointer, so both wrap one native contract. Together
// with the completed third one, this gives the mod two stale entries to find.
dealer.ActiveContracts.AddRange(new[] { open, new Contract { Pointer = open.Pointer }, new Contract { State = EQuestState.Completed } });
Dealer.AllPlayerDealers.Add(dealer);

// This is null when no added customer exists, for example with a count of 0, and every deal step
// below is then skipped.
var customer = Object.FindObjectsOfType<Customer>().FirstOrDefault();
var deal = new Contract { State = EQuestState.Active };

// Time is set to 0 before Main is initialised, as Host.Play does. The loop then covers 0 to 30 s
// in 0.1 s steps, and frame 300 is t = 30.
Time.unscaledTime = 0f;
mod.OnSceneWasInitialized(1, "Main");
for (var frame = 0; frame <= 300; frame++)
{
	Time.unscaledTime = frame / 10f;
	if (frame == 10 && customer != null)
	{
		// At 1 s the two readiness fields are still null, so the printed flag shows whether the
		// assignment went through at once.
		customer.AssignContract(deal);
		Console.WriteLine($"t=1s: deal given to {customer.NPC.ID} before it is ready; assigned now: {customer.CurrentContract != null}");
	}
	if (frame == 50 && customer != null)
	{
		// The stub Customer counts as ready once both fields are non-null, and any object will do.
		customer._attendDealBehaviour = new object();
		customer.completeContractChoice = new object();
		Console.WriteLine($"t=5s: {customer.NPC.ID} is ready");
	}
	if (frame == 200)
	{
		// Delivery locations appear only at 20 s, so any lookup of deal spots before then finds
		// none.
		foreach (var (x, z) in new[] { (-40f, 60f), (20f, 20f), (80f, -20f), (-110f, 0f) })
			new GameObject().AddComponent<DeliveryLocation>().transform.position = new Vector3(x, 1f, z);
		Console.WriteLine("t=20s: the map's delivery locations exist");
	}
	// held is read before OnUpdate, so the line below prints only on the frame whose update gave
	// the deal to the customer.
	var held = customer != null && customer.CurrentContract == null;
	mod.OnUpdate();
	if (held && frame > 10 && customer.CurrentContract == deal)
		Console.WriteLine($"t={Time.unscaledTime:0.0}s: the held deal reached {customer.NPC.ID}");
}

// The tests expect the duplicate wrapper and the completed contract to be removed, which would
// leave 1 here.
Console.WriteLine($"{dealer.FirstName}'s active contracts: {dealer.ActiveContracts.Count}");
// This lists every NPC the mod gave an override component, found on the NPC's own game object.
foreach (var c in Object.FindObjectsOfType<OverrideCustomerDealLocation>())
	Console.WriteLine($"{c.gameObject.GetComponent<Il2CppScheduleOne.NPCs.NPC>().ID} meets at {c.Location.transform.position}");
