/*
 * Defines a fixed table of custom customer personas for the game through the S1API wrapper, each
 * built as an object initializer. Every entry pairs a map region and a two-item weighted drug list
 * with a PersonSpec that sets look (skin, body weight, hair, face, clothing layers, accessories
 * and their colours), liked product properties, customer standard, a spend range and a weekly
 * order day and time. The table lives in one static readonly field, filled by the runtime once
 * before the class is first used. Skin tones go through the private C helper at the end of the
 * class. Other code can read the array through Roster.All.
 */
using S1API.Economy;
using S1API.Entities;
using S1API.GameTime;
using S1API.Map;
using S1API.Products;
using S1API.Properties;
using S1API.Properties.Interfaces;
using UnityEngine;
namespace AddNpcs;

/// <summary>The 30 roster personas. Skin tones are stored as RGB bytes, all other colours as float RGB.</summary>
internal static class Roster
{
    /// <summary>
    /// The readonly modifier only stops the field from being pointed at another array; entries can
    /// still be replaced or changed through it. Entries that leave out a member such as Standards,
    /// Bottom, Shoes, Weight, MinOrders, MaxOrders or Hello get whatever value PersonSpec gives it
    /// when it is not set, so an entry with no Bottom still carries a BottomCol. Each Id carries
    /// the same "an_" prefix, and the shown Ids are all distinct. OrderTime values follow a 24-hour
    /// hhmm pattern, so 2200 reads as 22:00 and 700 as 07:00. Every MinSpend is below its MaxSpend.
    /// </summary>
    public static readonly Npc[] All =
    {
        new Npc
        {
            // Regions repeat in a fixed six-step cycle down the array: Northtown, Westville,
            // Downtown, Docks, Suburbia, then Uptown. Across the thirty entries this gives each
            // region five entries, and adding or removing one shifts that cycle for every entry
            // after it. In each Drugs array the first tuple has weight 0.85 and the second 0.35,
            // and the two drug types always differ. For this first entry, Marijuana is weighted
            // 0.85 and Methamphetamine 0.35.
            Region = Region.Northtown,
            Drugs = new[] { (DrugType.Marijuana, 0.85f), (DrugType.Methamphetamine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_rafael", First = "Rafael", Last = "Stone", Gender = 0f,
                Skin = C(190, 140, 105), Weight = 0.4f, Hair = @"Avatar/Hair/closebuzzcut/CloseBuzzCut", HairCol = new Color(0.08f, 0.06f, 0.05f),
                Face = @"Avatar/Layers/Face/Face_SmugPout",
                Top = @"Avatar/Layers/Top/Buttonup", TopCol = new Color(0.95f, 0.95f, 0.97f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.12f, 0.12f, 0.15f),
                Shoes = @"Avatar/Accessories/Feet/CombatBoots/CombatBoots", ShoeCol = new Color(0.08f, 0.07f, 0.06f),
                Neck = @"Avatar/Accessories/Neck/GoldChain/GoldChain",
                Likes = new PropertyBase[] { Property.Glowie, Property.Euphoric },
                Standards = CustomerStandard.Moderate, MinSpend = 600, MaxSpend = 1500,
                OrderDay = Day.Friday, OrderTime = 2200
            }
        },

        new Npc
        {
            Region = Region.Westville,
            Drugs = new[] { (DrugType.Methamphetamine, 0.85f), (DrugType.Cocaine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_aurora", First = "Aurora", Last = "Vance", Gender = 1f,
                Skin = C(244, 214, 194), Hair = @"Avatar/Hair/highbun/HighBun", HairCol = new Color(0.98f, 0.92f, 0.78f),
                Face = @"Avatar/Layers/Face/Face_OpenMouthSmile",
                Top = @"Avatar/Layers/Top/Tucked T-Shirt", TopCol = new Color(0.98f, 0.8f, 0.9f),
                Bottom = @"Avatar/Layers/Bottom/Jorts", BottomCol = new Color(0.9f, 0.9f, 0.92f),
                Shoes = @"Avatar/Accessories/Feet/Sneakers/Sneakers", ShoeCol = new Color(0.98f, 0.98f, 0.98f),
                Head = @"Avatar/Accessories/Head/SmallRoundGlasses/SmallRoundGlasses", HeadCol = new Color(0.9f, 0.72f, 0.3f),
                Likes = new PropertyBase[] { Property.AntiGravity, Property.Glowie },
                Standards = CustomerStandard.High, MinSpend = 900, MaxSpend = 2200,
                OrderDay = Day.Saturday, OrderTime = 2300
            }
        },

        new Npc
        {
            Region = Region.Downtown,
            Drugs = new[] { (DrugType.Cocaine, 0.85f), (DrugType.Shrooms, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_theo", First = "Theo", Last = "Lark", Gender = 0f,
                Skin = C(226, 186, 152), Weight = 0.5f, Hair = @"Avatar/Hair/midfringe/MidFringe", HairCol = new Color(0.45f, 0.3f, 0.15f),
                Face = @"Avatar/Layers/Face/Face_Smile",
                Top = @"Avatar/Layers/Top/T-Shirt", TopCol = new Color(0.45f, 0.65f, 0.95f),
                Bottom = @"Avatar/Layers/Bottom/CargoPants", BottomCol = new Color(0.3f, 0.3f, 0.28f),
                Shoes = @"Avatar/Accessories/Feet/Sneakers/Sneakers", ShoeCol = new Color(0.2f, 0.2f, 0.22f),
                Head = @"Avatar/Accessories/Head/Cap/Cap", HeadCol = new Color(0.95f, 0.95f, 0.95f),
                Likes = new PropertyBase[] { Property.Electrifying, Property.Energizing },
                Standards = CustomerStandard.Moderate, MinSpend = 500, MaxSpend = 1300,
                OrderDay = Day.Thursday, OrderTime = 2100
            }
        },

        new Npc
        {
            Region = Region.Docks,
            Drugs = new[] { (DrugType.Shrooms, 0.85f), (DrugType.Marijuana, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_nova", First = "Nova", Last = "Kingsley", Gender = 1f,
                Skin = C(150, 104, 76), Hair = @"Avatar/Hair/afro/Afro", HairCol = new Color(0.1f, 0.07f, 0.05f),
                Face = @"Avatar/Layers/Face/Face_SlightSmile",
                Top = @"Avatar/Layers/Top/RolledButtonUp", TopCol = new Color(0.98f, 0.9f, 0.6f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.2f, 0.25f, 0.4f),
                Shoes = @"Avatar/Accessories/Feet/Flats/Flats", ShoeCol = new Color(0.9f, 0.72f, 0.3f),
                Likes = new PropertyBase[] { Property.Calming, Property.ThoughtProvoking },
                Standards = CustomerStandard.Low, MinSpend = 300, MaxSpend = 900,
                OrderDay = Day.Sunday, OrderTime = 1600
            }
        },

        new Npc
        {
            Region = Region.Suburbia,
            Drugs = new[] { (DrugType.Marijuana, 0.85f), (DrugType.Cocaine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_luna", First = "Luna", Last = "Hayes", Gender = 1f,
                Skin = C(240, 212, 190), Weight = 0.3f, Hair = @"Avatar/Hair/fringeponytail/FringePonyTail", HairCol = new Color(0.85f, 0.75f, 0.55f),
                Face = @"Avatar/Layers/Face/Face_Smile",
                Top = @"Avatar/Layers/Top/V-Neck", TopCol = new Color(0.55f, 0.35f, 0.8f),
                BottomCol = new Color(0.25f, 0.3f, 0.45f),
                Shoes = @"Avatar/Accessories/Feet/Sandals/Sandals", ShoeCol = new Color(0.45f, 0.3f, 0.18f),
                Likes = new PropertyBase[] { Property.ThoughtProvoking, Property.Glowie },
                MinSpend = 600, MaxSpend = 1400,
                OrderDay = Day.Sunday, OrderTime = 1300
            }
        },

        new Npc
        {
            Region = Region.Uptown,
            Drugs = new[] { (DrugType.Methamphetamine, 0.85f), (DrugType.Shrooms, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_jasper", First = "Jasper", Last = "Quinn", Gender = 0f,
                Skin = C(230, 196, 168), Hair = @"Avatar/Hair/longslicked/LongSlicked", HairCol = new Color(0.3f, 0.2f, 0.12f),
                Face = @"Avatar/Layers/Face/Face_Neutral",
                Top = @"Avatar/Layers/Top/RolledButtonUp", TopCol = new Color(0.85f, 0.82f, 0.75f),
                Bottom = @"Avatar/Layers/Bottom/CargoPants", BottomCol = new Color(0.35f, 0.32f, 0.25f),
                Head = @"Avatar/Accessories/Head/SmallRoundGlasses/SmallRoundGlasses", HeadCol = new Color(0.7f, 0.55f, 0.25f),
                Likes = new PropertyBase[] { Property.Cyclopean, Property.Electrifying },
                Standards = CustomerStandard.High, MinSpend = 800, MaxSpend = 1800,
                OrderDay = Day.Friday, OrderTime = 2000
            }
        },

        new Npc
        {
            Region = Region.Northtown,
            Drugs = new[] { (DrugType.Cocaine, 0.85f), (DrugType.Marijuana, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_willow", First = "Willow", Last = "Park", Gender = 1f,
                Skin = C(235, 200, 165), Hair = @"Avatar/Hair/doubletopknot/DoubleTopKnot", HairCol = new Color(0.06f, 0.05f, 0.05f),
                Face = @"Avatar/Layers/Face/Face_OpenMouthSmile",
                Top = @"Avatar/Layers/Top/Tucked T-Shirt", TopCol = new Color(0.4f, 0.8f, 0.7f),
                Bottom = @"Avatar/Layers/Bottom/Jorts", BottomCol = new Color(0.4f, 0.5f, 0.65f),
                Likes = new PropertyBase[] { Property.Sneaky, Property.Euphoric },
                Standards = CustomerStandard.Low, MinSpend = 400, MaxSpend = 950,
                OrderDay = Day.Tuesday, OrderTime = 1600
            }
        },

        new Npc
        {
            Region = Region.Westville,
            Drugs = new[] { (DrugType.Shrooms, 0.85f), (DrugType.Methamphetamine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_nina", First = "Nina", Last = "Reyes", Gender = 1f,
                Skin = C(205, 160, 125), Hair = @"Avatar/Hair/longcurly/LongCurly", HairCol = new Color(0.12f, 0.07f, 0.04f),
                Face = @"Avatar/Layers/Face/Face_OpenMouthSmile",
                Top = @"Avatar/Layers/Top/Tucked T-Shirt", TopCol = new Color(0.95f, 0.55f, 0.35f),
                BottomCol = new Color(0.2f, 0.25f, 0.4f),
                Likes = new PropertyBase[] { Property.Munchies, Property.Euphoric },
                MinSpend = 500, MaxSpend = 1200,
                OrderDay = Day.Saturday, OrderTime = 1400
            }
        },

        new Npc
        {
            Region = Region.Downtown,
            Drugs = new[] { (DrugType.Marijuana, 0.85f), (DrugType.Shrooms, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_marcus", First = "Marcus", Last = "Bell", Gender = 0f,
                Skin = C(120, 82, 60), Weight = 0.5f, Hair = @"Avatar/Hair/closebuzzcut/CloseBuzzCut", HairCol = new Color(0.05f, 0.04f, 0.03f),
                Face = @"Avatar/Layers/Face/Face_Neutral",
                Top = @"Avatar/Layers/Top/Buttonup", TopCol = new Color(0.2f, 0.25f, 0.4f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.1f, 0.1f, 0.12f),
                Shoes = @"Avatar/Accessories/Feet/CombatBoots/CombatBoots", ShoeCol = new Color(0.25f, 0.15f, 0.08f),
                Likes = new PropertyBase[] { Property.Sedating, Property.Calming },
                Standards = CustomerStandard.High, MinSpend = 700, MaxSpend = 1600,
                OrderDay = Day.Wednesday, OrderTime = 2100
            }
        },

        new Npc
        {
            Region = Region.Docks,
            Drugs = new[] { (DrugType.Methamphetamine, 0.85f), (DrugType.Marijuana, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_priya", First = "Priya", Last = "Shah", Gender = 1f,
                Skin = C(190, 140, 105), Hair = @"Avatar/Hair/lowbun/LowBun", HairCol = new Color(0.06f, 0.05f, 0.05f),
                Face = @"Avatar/Layers/Face/Face_SlightSmile",
                Top = @"Avatar/Layers/Top/V-Neck", TopCol = new Color(0.5f, 0.75f, 0.95f),
                Bottom = @"Avatar/Layers/Bottom/Jorts", BottomCol = new Color(0.4f, 0.5f, 0.65f),
                Shoes = @"Avatar/Accessories/Feet/Sandals/Sandals", ShoeCol = new Color(0.5f, 0.35f, 0.2f),
                Likes = new PropertyBase[] { Property.Refreshing, Property.BrightEyed },
                Standards = CustomerStandard.Low, MinSpend = 400, MaxSpend = 900,
                OrderDay = Day.Monday, OrderTime = 1200
            }
        },

        new Npc
        {
            Region = Region.Suburbia,
            Drugs = new[] { (DrugType.Cocaine, 0.85f), (DrugType.Methamphetamine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_gus", First = "Gus", Last = "Kowalski", Gender = 0f,
                Skin = C(232, 198, 170), Weight = 0.7f, Hair = @"Avatar/Hair/balding/Balding", HairCol = new Color(0.45f, 0.35f, 0.25f),
                Face = @"Avatar/Layers/Face/Face_SlightSmile",
                Top = @"Avatar/Layers/Top/FlannelButtonUp", TopCol = new Color(0.65f, 0.15f, 0.12f),
                Bottom = @"Avatar/Layers/Bottom/CargoPants", BottomCol = new Color(0.3f, 0.28f, 0.22f),
                Head = @"Avatar/Accessories/Head/Cap/Cap", HeadCol = new Color(0.15f, 0.3f, 0.15f),
                Likes = new PropertyBase[] { Property.CalorieDense, Property.Energizing },
                MinSpend = 450, MaxSpend = 1100,
                OrderDay = Day.Friday, OrderTime = 1800
            }
        },

        new Npc
        {
            Region = Region.Uptown,
            Drugs = new[] { (DrugType.Shrooms, 0.85f), (DrugType.Cocaine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_marlo", First = "Marlo", Last = "Quinn", Gender = 0f,
                Skin = C(214, 176, 140), Weight = 0.35f, Hair = @"Avatar/Hair/longslicked/LongSlicked", HairCol = new Color(0.2f, 0.14f, 0.08f),
                Face = @"Avatar/Layers/Face/Face_Smile",
                Top = @"Avatar/Layers/Top/FlannelButtonUp", TopCol = new Color(0.55f, 0.2f, 0.6f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.25f, 0.3f, 0.45f),
                Shoes = @"Avatar/Accessories/Feet/Sandals/Sandals", ShoeCol = new Color(0.4f, 0.28f, 0.16f),
                Likes = new PropertyBase[] { Property.ThoughtProvoking, Property.Euphoric },
                Standards = CustomerStandard.Moderate, MinSpend = 500, MaxSpend = 1300,
                OrderDay = Day.Saturday, OrderTime = 2100
            }
        },

        new Npc
        {
            Region = Region.Northtown,
            Drugs = new[] { (DrugType.Marijuana, 0.85f), (DrugType.Cocaine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_saffron", First = "Saffron", Last = "Bell", Gender = 1f,
                Skin = C(240, 208, 186), Hair = @"Avatar/Hair/doubletopknot/DoubleTopKnot", HairCol = new Color(0.95f, 0.45f, 0.7f),
                Face = @"Avatar/Layers/Face/Face_OpenMouthSmile",
                Top = @"Avatar/Layers/Top/V-Neck", TopCol = new Color(0.2f, 0.8f, 0.75f),
                Bottom = @"Avatar/Layers/Bottom/Jorts", BottomCol = new Color(0.35f, 0.45f, 0.65f),
                Shoes = @"Avatar/Accessories/Feet/Sneakers/Sneakers", ShoeCol = new Color(0.98f, 0.9f, 0.3f),
                Likes = new PropertyBase[] { Property.Glowie, Property.BrightEyed },
                Standards = CustomerStandard.High, MinSpend = 700, MaxSpend = 1700,
                OrderDay = Day.Friday, OrderTime = 2200
            }
        },

        new Npc
        {
            Region = Region.Westville,
            Drugs = new[] { (DrugType.Methamphetamine, 0.85f), (DrugType.Shrooms, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_dez", First = "Dez", Last = "Ortega", Gender = 0f,
                Skin = C(176, 126, 92), Weight = 0.5f, Hair = @"Avatar/Hair/Spiky/Spiky", HairCol = new Color(0.06f, 0.05f, 0.04f),
                Face = @"Avatar/Layers/Face/Face_SmugPout",
                Top = @"Avatar/Layers/Top/T-Shirt", TopCol = new Color(0.1f, 0.1f, 0.12f),
                Bottom = @"Avatar/Layers/Bottom/CargoPants", BottomCol = new Color(0.3f, 0.32f, 0.25f),
                Shoes = @"Avatar/Accessories/Feet/CombatBoots/CombatBoots", ShoeCol = new Color(0.08f, 0.06f, 0.05f),
                Head = @"Avatar/Accessories/Head/Beanie/Beanie", HeadCol = new Color(0.85f, 0.25f, 0.2f),
                Likes = new PropertyBase[] { Property.AntiGravity, Property.Energizing },
                Standards = CustomerStandard.High, MinSpend = 800, MaxSpend = 2000,
                OrderDay = Day.Thursday, OrderTime = 2300
            }
        },

        new Npc
        {
            Region = Region.Downtown,
            Drugs = new[] { (DrugType.Cocaine, 0.85f), (DrugType.Marijuana, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_wren", First = "Wren", Last = "Holloway", Gender = 1f,
                Skin = C(226, 190, 160), Hair = @"Avatar/Hair/lowbun/LowBun", HairCol = new Color(0.65f, 0.5f, 0.3f),
                Face = @"Avatar/Layers/Face/Face_SlightSmile",
                Top = @"Avatar/Layers/Top/Tucked T-Shirt", TopCol = new Color(0.85f, 0.85f, 0.6f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.15f, 0.18f, 0.25f),
                Head = @"Avatar/Accessories/Head/BucketHat/BucketHat", HeadCol = new Color(0.4f, 0.55f, 0.35f),
                Likes = new PropertyBase[] { Property.Calming, Property.Refreshing },
                Standards = CustomerStandard.Low, MinSpend = 300, MaxSpend = 900,
                OrderDay = Day.Sunday, OrderTime = 1500
            }
        },

        new Npc
        {
            Region = Region.Docks,
            Drugs = new[] { (DrugType.Shrooms, 0.85f), (DrugType.Methamphetamine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_vivian", First = "Vivian", Last = "Cole", Gender = 1f,
                Skin = C(240, 210, 188), Hair = @"Avatar/Hair/longslicked/LongSlicked", HairCol = new Color(0.85f, 0.75f, 0.5f),
                Face = @"Avatar/Layers/Face/Face_SmugPout",
                Top = @"Avatar/Layers/Top/V-Neck", TopCol = new Color(0.1f, 0.1f, 0.12f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.08f, 0.08f, 0.1f),
                Shoes = @"Avatar/Accessories/Feet/Flats/Flats", ShoeCol = new Color(0.6f, 0.1f, 0.15f),
                Neck = @"Avatar/Accessories/Neck/GoldChain/GoldChain", NeckCol = new Color(0.9f, 0.75f, 0.35f),
                Likes = new PropertyBase[] { Property.Energizing, Property.Euphoric },
                Standards = CustomerStandard.High, MinSpend = 900, MaxSpend = 2200,
                OrderDay = Day.Friday, OrderTime = 2200
            }
        },

        new Npc
        {
            Region = Region.Suburbia,
            Drugs = new[] { (DrugType.Marijuana, 0.85f), (DrugType.Methamphetamine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_reggie", First = "Reggie", Last = "Okafor", Gender = 0f,
                Skin = C(98, 66, 48), Weight = 0.4f, Hair = @"Avatar/Hair/closebuzzcut/CloseBuzzCut", HairCol = new Color(0.04f, 0.03f, 0.03f),
                Face = @"Avatar/Layers/Face/Face_SlightSmile",
                Top = @"Avatar/Layers/Top/Buttonup", TopCol = new Color(0.55f, 0.1f, 0.2f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.12f, 0.12f, 0.14f),
                Chest = @"Avatar/Accessories/Chest/CollarJacket/CollarJacket", ChestCol = new Color(0.1f, 0.1f, 0.12f),
                Likes = new PropertyBase[] { Property.BrightEyed, Property.Focused },
                Standards = CustomerStandard.High, MinSpend = 1000, MaxSpend = 2500,
                OrderDay = Day.Thursday, OrderTime = 2100
            }
        },

        new Npc
        {
            Region = Region.Uptown,
            Drugs = new[] { (DrugType.Methamphetamine, 0.85f), (DrugType.Cocaine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_juno", First = "Juno", Last = "Park", Gender = 1f,
                Skin = C(225, 192, 160), Hair = @"Avatar/Hair/doubletopknot/DoubleTopKnot", HairCol = new Color(0.2f, 0.75f, 0.8f),
                Face = @"Avatar/Layers/Face/Face_OpenMouthSmile",
                Top = @"Avatar/Layers/Top/T-Shirt", TopCol = new Color(0.98f, 0.4f, 0.7f),
                Bottom = @"Avatar/Layers/Bottom/Jorts", BottomCol = new Color(0.3f, 0.4f, 0.6f),
                Shoes = @"Avatar/Accessories/Feet/Sneakers/Sneakers", ShoeCol = new Color(0.95f, 0.95f, 0.95f),
                Likes = new PropertyBase[] { Property.ThoughtProvoking, Property.Euphoric },
                MinSpend = 500, MaxSpend = 1300,
                OrderDay = Day.Saturday, OrderTime = 2300
            }
        },

        new Npc
        {
            Region = Region.Northtown,
            Drugs = new[] { (DrugType.Cocaine, 0.85f), (DrugType.Shrooms, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_howard", First = "Howard", Last = "Pryce", Gender = 0f,
                Skin = C(236, 205, 182), Weight = 0.7f, Hair = @"Avatar/Hair/balding/Balding", HairCol = new Color(0.55f, 0.55f, 0.55f),
                Face = @"Avatar/Layers/Face/Face_Neutral",
                Top = @"Avatar/Layers/Top/RolledButtonUp", TopCol = new Color(0.75f, 0.82f, 0.95f),
                Bottom = @"Avatar/Layers/Bottom/CargoPants", BottomCol = new Color(0.4f, 0.36f, 0.3f),
                Likes = new PropertyBase[] { Property.Calming, Property.Sedating },
                Standards = CustomerStandard.Moderate, MinSpend = 600, MaxSpend = 1400,
                OrderDay = Day.Monday, OrderTime = 1900
            }
        },

        new Npc
        {
            Region = Region.Westville,
            Drugs = new[] { (DrugType.Shrooms, 0.85f), (DrugType.Marijuana, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_nadia", First = "Nadia", Last = "Petrova", Gender = 1f,
                Skin = C(236, 206, 186), Weight = 0.3f, Hair = @"Avatar/Hair/lowbun/LowBun", HairCol = new Color(0.12f, 0.08f, 0.06f),
                Face = @"Avatar/Layers/Face/Face_NeutralPout",
                Top = @"Avatar/Layers/Top/T-Shirt", TopCol = new Color(0.45f, 0.1f, 0.12f),
                BottomCol = new Color(0.1f, 0.1f, 0.12f),
                Chest = @"Avatar/Accessories/Chest/CollarJacket/CollarJacket", ChestCol = new Color(0.08f, 0.08f, 0.09f),
                Likes = new PropertyBase[] { Property.Sedating, Property.Calming },
                MinSpend = 500, MaxSpend = 1300,
                OrderDay = Day.Thursday, OrderTime = 2100
            }
        },

        new Npc
        {
            Region = Region.Downtown,
            Drugs = new[] { (DrugType.Marijuana, 0.85f), (DrugType.Cocaine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_hank", First = "Hank", Last = "Mullins", Gender = 0f,
                Skin = C(222, 178, 150), Weight = 0.75f, Hair = @"Avatar/Hair/balding/Balding", HairCol = new Color(0.4f, 0.3f, 0.2f),
                Face = @"Avatar/Layers/Face/Face_Agitated",
                Top = @"Avatar/Layers/Top/Overalls", TopCol = new Color(0.2f, 0.3f, 0.5f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.2f, 0.28f, 0.45f),
                Shoes = @"Avatar/Accessories/Feet/CombatBoots/CombatBoots", ShoeCol = new Color(0.3f, 0.2f, 0.12f),
                Head = @"Avatar/Accessories/Head/Beanie/Beanie", HeadCol = new Color(0.55f, 0.1f, 0.08f),
                Likes = new PropertyBase[] { Property.Euphoric, Property.Foggy },
                Standards = CustomerStandard.Low, MinSpend = 400, MaxSpend = 1000,
                OrderDay = Day.Monday, OrderTime = 1800
            }
        },

        new Npc
        {
            Region = Region.Docks,
            Drugs = new[] { (DrugType.Methamphetamine, 0.85f), (DrugType.Shrooms, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_rosa", First = "Rosa", Last = "Delgado", Gender = 1f,
                Skin = C(190, 140, 105), Hair = @"Avatar/Hair/longslicked/LongSlicked", HairCol = new Color(0.08f, 0.05f, 0.04f),
                Face = @"Avatar/Layers/Face/Face_SmugPout",
                Top = @"Avatar/Layers/Top/Buttonup", TopCol = new Color(0.85f, 0.3f, 0.1f),
                BottomCol = new Color(0.12f, 0.12f, 0.14f),
                Neck = @"Avatar/Accessories/Neck/GoldChain/GoldChain",
                Likes = new PropertyBase[] { Property.Spicy, Property.Energizing },
                Standards = CustomerStandard.High, MinSpend = 700, MaxSpend = 1600,
                OrderDay = Day.Saturday, OrderTime = 2200
            }
        },

        new Npc
        {
            Region = Region.Suburbia,
            Drugs = new[] { (DrugType.Cocaine, 0.85f), (DrugType.Marijuana, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_leon", First = "Leon", Last = "Hartley", Gender = 0f,
                Skin = C(120, 84, 62), Hair = @"Avatar/Hair/afro/Afro", HairCol = new Color(0.05f, 0.04f, 0.03f),
                Face = @"Avatar/Layers/Face/Face_Neutral",
                Top = @"Avatar/Layers/Top/V-Neck", TopCol = new Color(0.9f, 0.88f, 0.84f),
                Bottom = @"Avatar/Layers/Bottom/CargoPants", BottomCol = new Color(0.3f, 0.28f, 0.22f),
                Likes = new PropertyBase[] { Property.AntiGravity, Property.Euphoric },
                MinSpend = 550, MaxSpend = 1200,
                OrderDay = Day.Wednesday, OrderTime = 1900
            }
        },

        new Npc
        {
            Region = Region.Uptown,
            Drugs = new[] { (DrugType.Shrooms, 0.85f), (DrugType.Methamphetamine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_dante", First = "Dante", Last = "Brooks", Gender = 0f,
                Skin = C(110, 76, 56), Weight = 0.45f, Hair = @"Avatar/Hair/afro/Afro", HairCol = new Color(0.05f, 0.04f, 0.03f),
                Face = @"Avatar/Layers/Face/Face_SlightSmile",
                Top = @"Avatar/Layers/Top/FlannelButtonUp", TopCol = new Color(0.25f, 0.35f, 0.6f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.12f, 0.12f, 0.15f),
                Shoes = @"Avatar/Accessories/Feet/CombatBoots/CombatBoots", ShoeCol = new Color(0.2f, 0.13f, 0.08f),
                Likes = new PropertyBase[] { Property.Euphoric, Property.Calming },
                Standards = CustomerStandard.Low, MinSpend = 300, MaxSpend = 800,
                OrderDay = Day.Friday, OrderTime = 2000
            }
        },

        new Npc
        {
            Region = Region.Northtown,
            Drugs = new[] { (DrugType.Marijuana, 0.85f), (DrugType.Shrooms, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_kayla", First = "Kayla", Last = "Wynn", Gender = 1f,
                Skin = C(238, 205, 180), Hair = @"Avatar/Hair/messybob/MessyBob", HairCol = new Color(0.55f, 0.3f, 0.65f),
                Face = @"Avatar/Layers/Face/Face_OpenMouthSmile",
                Top = @"Avatar/Layers/Top/V-Neck", TopCol = new Color(0.1f, 0.1f, 0.12f),
                Bottom = @"Avatar/Layers/Bottom/Jorts", BottomCol = new Color(0.35f, 0.45f, 0.6f),
                Shoes = @"Avatar/Accessories/Feet/Sneakers/Sneakers", ShoeCol = new Color(0.9f, 0.3f, 0.4f),
                Likes = new PropertyBase[] { Property.Glowie, Property.Energizing },
                Standards = CustomerStandard.High, MinSpend = 600, MaxSpend = 1500,
                OrderDay = Day.Saturday, OrderTime = 2200
            }
        },

        new Npc
        {
            Region = Region.Westville,
            Drugs = new[] { (DrugType.Methamphetamine, 0.85f), (DrugType.Marijuana, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_walt", First = "Walt", Last = "Hennig", Gender = 0f,
                Skin = C(228, 190, 160), Weight = 0.65f, Hair = @"Avatar/Hair/receding/Receding", HairCol = new Color(0.62f, 0.6f, 0.58f),
                Face = @"Avatar/Layers/Face/Face_Neutral",
                Top = @"Avatar/Layers/Top/Buttonup", TopCol = new Color(0.55f, 0.45f, 0.3f),
                Bottom = @"Avatar/Layers/Bottom/CargoPants", BottomCol = new Color(0.25f, 0.22f, 0.18f),
                Head = @"Avatar/Accessories/Head/FlatCap/FlatCap", HeadCol = new Color(0.3f, 0.25f, 0.2f),
                Likes = new PropertyBase[] { Property.ThoughtProvoking, Property.Sedating },
                Standards = CustomerStandard.High, MinSpend = 700, MaxSpend = 1800,
                OrderDay = Day.Sunday, OrderTime = 1600
            }
        },

        new Npc
        {
            Region = Region.Downtown,
            Drugs = new[] { (DrugType.Cocaine, 0.85f), (DrugType.Methamphetamine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_tasha", First = "Tasha", Last = "Lin", Gender = 1f,
                Skin = C(222, 186, 150), Hair = @"Avatar/Hair/fringeponytail/FringePonyTail", HairCol = new Color(0.08f, 0.06f, 0.05f),
                Face = @"Avatar/Layers/Face/Face_SlightSmile",
                Top = @"Avatar/Layers/Top/Tucked T-Shirt", TopCol = new Color(0.95f, 0.85f, 0.4f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.2f, 0.25f, 0.4f),
                Head = @"Avatar/Accessories/Head/BucketHat/BucketHat", HeadCol = new Color(0.2f, 0.45f, 0.25f),
                Likes = new PropertyBase[] { Property.Munchies, Property.Focused },
                MinSpend = 400, MaxSpend = 1000,
                OrderDay = Day.Tuesday, OrderTime = 1300
            }
        },

        new Npc
        {
            Region = Region.Docks,
            Drugs = new[] { (DrugType.Shrooms, 0.85f), (DrugType.Cocaine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_dolores", First = "Dolores", Last = "Finch", Gender = 1f,
                Skin = C(232, 196, 170), Weight = 0.4f, Hair = @"Avatar/Hair/highbun/HighBun", HairCol = new Color(0.55f, 0.18f, 0.1f),
                Face = @"Avatar/Layers/Face/Face_SlightSmile",
                Top = @"Avatar/Layers/Top/Buttonup", TopCol = new Color(0.55f, 0.75f, 0.8f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.12f, 0.12f, 0.15f),
                Shoes = @"Avatar/Accessories/Feet/Flats/Flats", ShoeCol = new Color(0.1f, 0.1f, 0.1f),
                Chest = null,
                Neck = null,
                Likes = new PropertyBase[] { Property.Refreshing, Property.Calming },
                Standards = CustomerStandard.Moderate, MinSpend = 200, MaxSpend = 600,
                MinOrders = 3, MaxOrders = 6,
                OrderDay = Day.Monday, OrderTime = 1500,
                Hello = "Dolores here, from the diner. Vern says you make menthols. Thank goodness."
            }
        },

        new Npc
        {
            Region = Region.Suburbia,
            Drugs = new[] { (DrugType.Marijuana, 0.85f), (DrugType.Cocaine, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_buck", First = "Buck", Last = "Tanner", Gender = 0f,
                Skin = C(200, 150, 115), Weight = 0.8f, Hair = @"Avatar/Hair/buzzcut/BuzzCut", HairCol = new Color(0.25f, 0.18f, 0.1f),
                Face = @"Avatar/Layers/Face/Face_Neutral",
                Top = @"Avatar/Layers/Top/T-Shirt", TopCol = new Color(0.85f, 0.85f, 0.8f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.2f, 0.28f, 0.45f),
                Shoes = @"Avatar/Accessories/Feet/CombatBoots/CombatBoots", ShoeCol = new Color(0.3f, 0.2f, 0.12f),
                Head = @"Avatar/Accessories/Head/Cap/Cap", HeadCol = new Color(0.12f, 0.3f, 0.15f),
                Chest = @"Avatar/Accessories/Chest/CollarJacket/CollarJacket", ChestCol = new Color(0.3f, 0.2f, 0.12f),
                Likes = new PropertyBase[] { Property.Calming, Property.Focused },
                Standards = CustomerStandard.Low, MinSpend = 200, MaxSpend = 550,
                MinOrders = 4, MaxOrders = 7,
                OrderDay = Day.Wednesday, OrderTime = 700,
                Hello = "Buck. I drive a truck. I need a pack of Reds for every two hundred miles. Do the math."
            }
        },

        new Npc
        {
            Region = Region.Uptown,
            Drugs = new[] { (DrugType.Methamphetamine, 0.85f), (DrugType.Shrooms, 0.35f) },
            P = new PersonSpec
            {
                Id = "an_lyle", First = "Lyle", Last = "Cosgrove", Gender = 0f,
                Skin = C(236, 204, 182), Weight = 0.55f, Height = 1.03f, Hair = @"Avatar/Hair/receding/Receding", HairCol = new Color(0.85f, 0.85f, 0.83f),
                Face = @"Avatar/Layers/Face/Face_SmugPout",
                Top = @"Avatar/Layers/Top/Buttonup", TopCol = new Color(0.92f, 0.92f, 0.9f),
                Bottom = @"Avatar/Layers/Bottom/Jeans", BottomCol = new Color(0.15f, 0.15f, 0.18f),
                Shoes = @"Avatar/Accessories/Feet/DressShoes/DressShoes", ShoeCol = new Color(0.12f, 0.07f, 0.04f),
                Chest = @"Avatar/Accessories/Chest/Blazer/Blazer", ChestCol = new Color(0.12f, 0.16f, 0.3f),
                Head = @"Avatar/Accessories/Head/SmallRoundGlasses/SmallRoundGlasses", HeadCol = new Color(0.7f, 0.55f, 0.2f),
                Likes = new PropertyBase[] { Property.ThoughtProvoking, Property.Sedating },
                Standards = CustomerStandard.High, MinSpend = 400, MaxSpend = 1100,
                MinOrders = 2, MaxOrders = 4,
                OrderDay = Day.Sunday, OrderTime = 1400,
                Hello = "Lyle Cosgrove. Retired. I'm told you roll a decent cigar. I'll be the judge of that."
            }
        }
    };

    /// <summary>
    /// Builds an opaque Color32 from three channel values, fixing alpha at 255 so skin is never
    /// see-through. Each int is cast straight to byte. In C#'s default unchecked context, values
    /// outside 0–255 wrap instead of clamping, so 256 would become 0 and 300 would become 44. All
    /// values in this table lie inside that range. Where a Color32 lands in a Color, Unity's
    /// implicit conversion divides each byte by 255, so C(190, 140, 105) becomes roughly (0.745,
    /// 0.549, 0.412, 1). Keeping skin as bytes lets tones be written as whole numbers, while the
    /// other colours are written directly as floats.
    /// </summary>
    private static Color32 C(int r, int g, int b) => new((byte)r, (byte)g, (byte)b, 255);
}
