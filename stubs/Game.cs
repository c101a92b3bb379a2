/*
 * Stand-in for the game's own types that the mod touches: NPCs, customers, deal spots, player
 * dealers and contracts. The game fills these in; here the host does.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Il2CppScheduleOne.Quests;
using UnityEngine;

namespace Il2CppScheduleOne.NPCs
{
	public class NPC : Component
	{
		public string ID;
	}
}

namespace Il2CppScheduleOne.Economy
{
	public class DeliveryLocation : Component { }

	public class OverrideCustomerDealLocation : Component
	{
		public DeliveryLocation Location;
	}

	public class Customer : Component
	{
		public NPCs.NPC NPC;
		// Set by the game once the customer can attend deals.
		public object _attendDealBehaviour;
		public object completeContractChoice;
		public Contract CurrentContract;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AssignContract(Contract contract) => CurrentContract = contract;
	}

	public class Dealer
	{
		public static List<Dealer> AllPlayerDealers = new();
		public List<Contract> ActiveContracts = new();
		public string FirstName;
	}
}

namespace Il2CppScheduleOne.Quests
{
	public enum EQuestState { Inactive, Active, Completed, Failed, Expired, Cancelled }

	public class Contract
	{
		private static long _last;
		public EQuestState State;
		/// <summary>The native object's address: two wrappers of one contract share it.</summary>
		public IntPtr Pointer { get; init; } = new(++_last);
	}
}
