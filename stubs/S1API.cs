/*
 * Stand-in for the S1API NPC library: the NPC base class, its prefab builders (which record what
 * they are given), the enums and product properties the roster names, and the part of S1API that
 * scans a mod assembly for NPC subclasses and creates them in the game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using S1API.Economy;
using S1API.Entities.Customer;
using S1API.Entities.Relation;
using S1API.Entities.Schedule;
using S1API.GameTime;
using S1API.Internal.Utils;
using S1API.Map;
using S1API.Products;
using S1API.Properties.Interfaces;
using UnityEngine;

namespace S1API.Map
{
	public enum Region { Northtown, Westville, Downtown, Docks, Suburbia, Uptown }
}

namespace S1API.Products
{
	public enum DrugType { Marijuana, Methamphetamine, Cocaine, Shrooms }
}

namespace S1API.Economy
{
	public enum CustomerStandard { Low, Moderate, High }
}

namespace S1API.GameTime
{
	public enum Day { Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday }
}

namespace S1API.Properties.Interfaces
{
	public class PropertyBase
	{
		public string Name { get; }
		internal PropertyBase(string name) => Name = name;
	}
}

namespace S1API.Properties
{
	public static class Property
	{
		public static readonly PropertyBase AntiGravity = new("AntiGravity"), BrightEyed = new("BrightEyed"),
			Calming = new("Calming"), CalorieDense = new("CalorieDense"), Cyclopean = new("Cyclopean"),
			Electrifying = new("Electrifying"), Energizing = new("Energizing"), Euphoric = new("Euphoric"),
			Focused = new("Focused"), Foggy = new("Foggy"), Glowie = new("Glowie"), Munchies = new("Munchies"),
			Refreshing = new("Refreshing"), Sedating = new("Sedating"), Sneaky = new("Sneaky"), Spicy = new("Spicy"),
			ThoughtProvoking = new("ThoughtProvoking");
	}
}

namespace S1API.Internal.Utils
{
	public static class ReflectionUtils
	{
		/// <summary>Adds every non-abstract subclass of baseType that assembly defines.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AddDerivedTypes(Type baseType, Assembly assembly, List<Type> derivedClasses) =>
			derivedClasses.AddRange(assembly.GetTypes().Where(t => !t.IsAbstract && baseType.IsAssignableFrom(t) && t != baseType));
	}
}

namespace S1API.Entities
{
	public abstract class NPC
	{
		/// <summary>What ConfigurePrefab gave the builder.</summary>
		public NPCPrefabBuilder Prefab { get; private set; }
		/// <summary>The game's own NPC made from the prefab.</summary>
		public Il2CppScheduleOne.NPCs.NPC Game { get; private set; }
		public NPCAppearance Appearance { get; } = new();
		public NPCSchedule Schedule { get; } = new();

		public virtual bool IsPhysical => false;
		public virtual bool IsCustomer => false;
		protected virtual void ConfigurePrefab(NPCPrefabBuilder builder) { }
		protected virtual void OnCreated() { }

		/// <summary>
		/// S1API's own part on game load: scans assembly for NPC subclasses, configures each one's
		/// prefab, puts the game NPC (and its Customer) into the scene, then calls OnCreated.
		/// </summary>
		public static List<NPC> CreateAll(Assembly assembly)
		{
			var types = new List<Type>();
			ReflectionUtils.AddDerivedTypes(typeof(NPC), assembly, types);
			var made = new List<NPC>();
			foreach (var type in types)
			{
				var npc = (NPC)Activator.CreateInstance(type);
				npc.Prefab = new NPCPrefabBuilder();
				npc.ConfigurePrefab(npc.Prefab);
				var go = new GameObject();
				go.transform.position = npc.Prefab.SpawnPosition;
				npc.Game = go.AddComponent<Il2CppScheduleOne.NPCs.NPC>();
				npc.Game.ID = npc.Prefab.Id;
				if (npc.IsCustomer && npc.Prefab.CustomerData != null)
					go.AddComponent<Il2CppScheduleOne.Economy.Customer>().NPC = npc.Game;
				npc.OnCreated();
				made.Add(npc);
			}
			return made;
		}
	}

	public sealed class NPCAppearance
	{
		public bool Built { get; private set; }
		public void Build() => Built = true;
	}

	public sealed class NPCSchedule
	{
		public bool Enabled { get; private set; }
		public void Enable() => Enabled = true;
	}

	public sealed class NPCPrefabBuilder
	{
		public string Id, FirstName, LastName;
		public Vector3 SpawnPosition;
		public Region Region;
		public AvatarDefaultsBuilder Avatar;
		public CustomerDataBuilder CustomerData;
		public RelationshipBuilder Relationship;
		public SchedulePlanBuilder Plan;

		public NPCPrefabBuilder WithIdentity(string id, string firstName, string lastName) { Id = id; FirstName = firstName; LastName = lastName; return this; }
		public NPCPrefabBuilder WithAppearanceDefaults(Action<AvatarDefaultsBuilder> configure) { configure(Avatar = new()); return this; }
		public NPCPrefabBuilder WithSpawnPosition(Vector3 position) { SpawnPosition = position; return this; }
		public NPCPrefabBuilder WithRegion(Region region) { Region = region; return this; }
		public NPCPrefabBuilder EnsureCustomer() { CustomerData ??= new(); return this; }
		public NPCPrefabBuilder WithCustomerDefaults(Action<CustomerDataBuilder> configure) { configure(CustomerData ??= new()); return this; }
		public NPCPrefabBuilder WithRelationshipDefaults(Action<RelationshipBuilder> configure) { configure(Relationship = new()); return this; }
		public NPCPrefabBuilder WithSchedule(Action<SchedulePlanBuilder> configure) { configure(Plan = new()); return this; }

		public sealed class AvatarDefaultsBuilder
		{
			public float Gender, Height, Weight, PupilDilation, EyebrowScale, EyebrowThickness;
			public Color SkinColor, LeftEyeLidColor, RightEyeLidColor, EyeBallTint, HairColor;
			public string HairPath;
			/// <summary>Face, body and accessory layers in the order given.</summary>
			public readonly List<(string Kind, string Path, Color Color)> Layers = new();

			public AvatarDefaultsBuilder WithFaceLayer(string path, Color color) { Layers.Add(("Face", path, color)); return this; }
			public AvatarDefaultsBuilder WithBodyLayer(string path, Color color) { Layers.Add(("Body", path, color)); return this; }
			public AvatarDefaultsBuilder WithAccessoryLayer(string path, Color color) { Layers.Add(("Accessory", path, color)); return this; }
		}
	}
}

namespace S1API.Entities.Customer
{
	public sealed class CustomerDataBuilder
	{
		public float MinSpend, MaxSpend, MinMutualRelation, MaxMutualRelation, CallPoliceChance, BaseAddiction, DependenceMultiplier;
		public int MinOrders, MaxOrders, OrderTime;
		public Day OrderDay;
		public CustomerStandard Standards;
		public bool DirectApproach, FirstSampleGuaranteed;
		public (DrugType, float)[] Affinities;
		public PropertyBase[] PreferredProperties;

		public CustomerDataBuilder WithSpending(float min, float max) { MinSpend = min; MaxSpend = max; return this; }
		public CustomerDataBuilder WithOrdersPerWeek(int min, int max) { MinOrders = min; MaxOrders = max; return this; }
		public CustomerDataBuilder WithPreferredOrderDay(Day day) { OrderDay = day; return this; }
		public CustomerDataBuilder WithOrderTime(int time) { OrderTime = time; return this; }
		public CustomerDataBuilder WithStandards(CustomerStandard standards) { Standards = standards; return this; }
		public CustomerDataBuilder AllowDirectApproach(bool allow) { DirectApproach = allow; return this; }
		public CustomerDataBuilder GuaranteeFirstSample(bool guarantee) { FirstSampleGuaranteed = guarantee; return this; }
		public CustomerDataBuilder WithMutualRelationRequirement(float min, float max) { MinMutualRelation = min; MaxMutualRelation = max; return this; }
		public CustomerDataBuilder WithCallPoliceChance(float chance) { CallPoliceChance = chance; return this; }
		public CustomerDataBuilder WithDependence(float baseAddiction, float multiplier) { BaseAddiction = baseAddiction; DependenceMultiplier = multiplier; return this; }
		public CustomerDataBuilder WithAffinities((DrugType, float)[] affinities) { Affinities = affinities; return this; }
		public CustomerDataBuilder WithPreferredProperties(PropertyBase[] properties) { PreferredProperties = properties; return this; }
	}
}

namespace S1API.Entities.Relation
{
	public static class NPCRelationship
	{
		public enum UnlockType { DirectApproach, Recommendation }
	}

	public sealed class RelationshipBuilder
	{
		public float Delta;
		public bool Unlocked;
		public NPCRelationship.UnlockType UnlockType;
		public List<string> Connections;

		public RelationshipBuilder WithDelta(float delta) { Delta = delta; return this; }
		public RelationshipBuilder SetUnlocked(bool unlocked) { Unlocked = unlocked; return this; }
		public RelationshipBuilder SetUnlockType(NPCRelationship.UnlockType type) { UnlockType = type; return this; }
		public RelationshipBuilder WithConnectionsById(IEnumerable<string> ids) { Connections = ids.ToList(); return this; }
	}
}

namespace S1API.Entities.Schedule
{
	public sealed class SchedulePlanBuilder
	{
		public bool DealSignal;
		/// <summary>Each stop's position and its start time (hhmm).</summary>
		public readonly List<(Vector3 Position, int Time)> Stops = new();

		public SchedulePlanBuilder EnsureDealSignal() { DealSignal = true; return this; }
		public SchedulePlanBuilder WalkTo(Vector3 destination, int startTime) { Stops.Add((destination, startTime)); return this; }
	}
}
