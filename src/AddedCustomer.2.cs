using S1API.Economy;
using S1API.Entities;
using S1API.GameTime;
using S1API.Map;
using S1API.Products;
using S1API.Properties;
using S1API.Properties.Interfaces;
using System.Collections.Generic;
using UnityEngine;

namespace AddNpcs;

// One new customer. Each is its own small class that returns its slot (0-29) so the right person is
// added each time; inside, a slot is just a row of data.
public abstract class AddedCustomer : NPC
{
    /// <summary>The slot, 0 to 29, that picks which new customer this is.</summary>
    protected abstract int Index { get; }

    // A real, visible person that can be dealt to.
    public override bool IsPhysical => true;
    public override bool IsCustomer => true;

    // The vanilla customers of each neighbourhood, by id, used to give our people connections there.
    private static readonly Dictionary<Region, string[]> Vanilla = new Dictionary<Region, string[]>
    {
        [Region.Northtown]    = new[] { "kyle_cooley", "jessi_waters", "peggy_myers", "mick_lubbin", "sam_thompson",
                                     "chloe_bowers", "austin_steiner", "ludwig_meyer", "beth_penn", "donna_martin",
                                     "geraldine_poon", "kathy_henderson" },
        [Region.Westville]    = new[] { "charles_rowland", "doris_lubbin", "jerry_montero", "keith_wagner", "meg_cooley",
                                     "dean_webster", "joyce_ball", "kim_delaney", "trent_sherman" },
        [Region.Downtown]     = new[] { "eugene_buckley", "jeff_gilmore", "elizabeth_homley", "greg_fliggle", "kevin_oakley",
                                     "jennifer_rivera", "louis_fourier", "philip_wentworth", "lucy_pennington", "randy_caulfield" },
        [Region.Docks]        = new[] { "billy_kramer", "anna_chesterfield", "cranky_frank", "lisa_gardener", "marco_baron",
                                     "genghis_barn", "javier_perez", "mac_cooper", "melissa_wood" },
        [Region.Suburbia]     = new[] { "carl_bundy", "dennis_kennedy", "alison_knight", "chris_sullivan", "hank_stevenson",
                                     "jack_knight", "jeremy_wilkinson", "jackie_stevenson", "harold_colt", "karen_kennedy" },
        [Region.Uptown]       = new[] { "fiona_hancock", "jen_heard", "lily_turner", "pearl_moore", "tobias_wentworth",
                                     "herbert_bleuball", "michael_boog", "ray_hoffman", "walter_cussler" },
    };

    protected override void ConfigurePrefab(NPCPrefabBuilder b)
    {
        // Index must be below Roster.All.Length, because the person's data is read from that row.
        Npc n = Roster.All[Index];
        PersonSpec p = n.P;
        // The schedule walks to spots[0] through spots[5], so this must give at least six points.
        Vector3[] spots = Spots.For(n.Region, Index);

        // Two vanilla people from their own neighbourhood.
        List<string> others = new List<string>();
        // A neighbourhood missing from Vanilla, or with an empty list, gets no vanilla
        // connections.
        if (Vanilla.TryGetValue(n.Region, out string[] pool) && pool.Length > 0)
        {
            // Stepping by three spreads the picks across the list: with 12 names, slot 4 gets
            // entries 0 and 1, and slot 5 gets 3 and 4.
            others.Add(pool[Index * 3 % pool.Length]);
            others.Add(pool[(Index * 3 + 1) % pool.Length]);
        }
        // Then up to two of our own crowd in the same neighbourhood, next in the roster, in a fixed order.
        int total = AddNpcsCore.Count;
        int quota = 0;
        // Only the first Count roster slots are candidates, since the later slots are removed
        // before loading.
        for (int off = 0; off < total && off < Roster.All.Length; off++)
        {
            if (quota >= 2) break;
            // This wraps within the active slots: with Count 10, slot 9 looks at 0, then 1, then
            // 2, and so on.
            int k = (Index + 1 + off) % System.Math.Max(1, System.Math.Min(total, Roster.All.Length));
            // Skips itself, other neighbourhoods and ids already chosen, so no connection appears
            // twice.
            if (k != Index && Roster.All[k].Region == n.Region && !others.Contains(Roster.All[k].P.Id))
            {
                others.Add(Roster.All[k].P.Id);
                quota++;
            }
        }

        // They spawn at spots[0], the same point the day starts and ends at.
        b.WithIdentity(p.Id, p.First, p.Last)
         .WithAppearanceDefaults(av => Dress(av, p))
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
               .WithMutualRelationRequirement(2f, 3.5f)
               // Kept low, so several of them calling on the same day doesn't pile up.
               .WithCallPoliceChance(0.08f)
               .WithDependence(0.15f, 1.1f)
               .WithAffinities(n.Drugs);
             // With a null or empty Likes, WithPreferredProperties is never called.
             if (p.Likes != null && p.Likes.Length > 0)
                 cd.WithPreferredProperties(p.Likes);
         })
         // Start them slightly warm to you, locked until met, and connected to the people picked above.
         .WithRelationshipDefaults(r => r
             .WithDelta(1f)
             .SetUnlocked(false)
             .SetUnlockType(NPCRelationship.UnlockType.Recommendation)
             .WithConnectionsById(others))
         .WithSchedule(plan => plan
             .EnsureDealSignal()
             .WalkTo(spots[0], 700)    // 07:00 where they live
             .WalkTo(spots[1], 930)    // mid-morning
             .WalkTo(spots[2], 1200)   // midday
             .WalkTo(spots[3], 1430)   // early afternoon
             .WalkTo(spots[4], 1700)   // late afternoon
             .WalkTo(spots[5], 1930)   // evening
             .WalkTo(spots[0], 2200)); // back home
    }

    protected override void OnCreated()
    {
        // Base setup runs first, before the avatar and schedule are touched.
        base.OnCreated();
        // Each step is tried on its own, so a failed build doesn't stop the schedule being
        // enabled; either error is logged as a warning.
        try { Appearance.Build(); } catch (System.Exception e) { AddNpcsCore.Log?.Warning("Add NPCs: avatar of " + Roster.All[Index].P.Id + " (" + e.Message + ")."); }
        try { Schedule.Enable(); } catch (System.Exception e) { AddNpcsCore.Log?.Warning("Add NPCs: schedule of " + Roster.All[Index].P.Id + " (" + e.Message + ")."); }
        // Their deal spot is bound later by DealSpots, once the map has its delivery locations.
    }

    // Clothing, hair, face and body from the person's spec.
    internal static void Dress(NPCPrefabBuilder.AvatarDefaultsBuilder av, PersonSpec p)
    {
        av.Gender = p.Gender; av.Height = p.Height; av.Weight = p.Weight;
        av.SkinColor = p.Skin;
        // The eyelids use the skin colour so they blend with the face.
        av.LeftEyeLidColor = p.Skin;
        av.RightEyeLidColor = p.Skin;
        av.EyeBallTint = Color.white;
        av.PupilDilation = 0.7f;
        // Gender above 0.5 gets smaller, thinner brows; 0.5 and below keeps full size.
        av.EyebrowScale = p.Gender > 0.5f ? 0.85f : 1.0f;
        av.EyebrowThickness = p.Gender > 0.5f ? 0.6f : 0.9f;
        av.HairPath = p.Hair ?? "";            // totally bald when not set
        av.HairColor = p.HairCol;
        av.WithFaceLayer(p.Face, Color.black);
        av.WithBodyLayer(p.Top, p.TopCol);
        av.WithBodyLayer(p.Bottom, p.BottomCol);
        av.WithAccessoryLayer(p.Shoes, p.ShoeCol);
        // Optional accessories are only layered when a path is given; otherwise their colours go
        // unused.
        if (p.Head != null) av.WithAccessoryLayer(p.Head, p.HeadCol);
        if (p.Chest != null) av.WithAccessoryLayer(p.Chest, p.ChestCol);
        if (p.Neck != null) av.WithAccessoryLayer(p.Neck, p.NeckCol);
    }
}
