/*
 * Data holders for the roster: PersonSpec carries one customer's id, look and buying habits, with
 * defaults for most fields. Npc pairs it with a home region and drug affinities, and AddedCustomer
 * reads both when it configures its prefab.
 */
using S1API.Map;
using S1API.Products;
using S1API.Properties.Interfaces;
using UnityEngine;

namespace AddNpcs;

/// <summary>A new customer's identity, look and buying habits.</summary>
internal sealed class PersonSpec
{
	/// <summary>
	/// Id must start with "an_" for DealerFix and DealSpots to treat the NPC as an added customer.
	/// </summary>
	public string Id, First, Last;
	public float Gender, Height = 1f, Weight = 0.45f;
	public Color32 Skin = new(0xC8, 0xA0, 0x82, 0xFF);
	public Color HairCol = new(0.10f, 0.07f, 0.05f);
	public string Hair;                // builder avatar path
	public string Face = "Avatar/Layers/Face/Face_Neutral";
	public string Top = "Avatar/Layers/Top/T-Shirt";       public Color TopCol = Color.white;
	public string Bottom = "Avatar/Layers/Bottom/Jeans";   public Color BottomCol = new(0.12f, 0.14f, 0.20f);
	public string Shoes = "Avatar/Accessories/Feet/Sneakers/Sneakers"; public Color ShoeCol = Color.white;
	/// <summary>
	/// Null leaves that accessory off, because Dress adds a layer only for non-null paths.
	/// </summary>
	public string Head, Chest, Neck;
	public Color HeadCol = Color.black, ChestCol = Color.black, NeckCol = new(0.85f, 0.7f, 0.3f);
	public PropertyBase[] Likes = System.Array.Empty<PropertyBase>();
	public float Affinity = 0.85f;
	public S1API.Economy.CustomerStandard Standards = S1API.Economy.CustomerStandard.Moderate;
	public float MinSpend = 400f, MaxSpend = 1100f;
	public int MinOrders = 2, MaxOrders = 4;
	public S1API.GameTime.Day OrderDay = S1API.GameTime.Day.Friday; public int OrderTime = 1500;
	public string Hello;
}

/// <summary>
/// A roster entry: the region the new customer lives in, the drugs they take with their affinity
/// for each, and their person spec.
/// </summary>
internal sealed class Npc
{
	public Region Region;
	/// <summary>
	/// Each drug paired with its affinity, passed as is to WithAffinities.
	/// </summary>
	public (DrugType, float)[] Drugs;
	public PersonSpec P;
}
