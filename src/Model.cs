using S1API.Economy;
using S1API.GameTime;
using S1API.Map;
using S1API.Products;
using S1API.Properties.Interfaces;
using UnityEngine;

namespace AddNpcs;

// One new customer: who they are, how they look, what they like, and when they order.
internal sealed class PersonSpec
{
    public string Id, First, Last;
    /// <summary>
    /// Gender is compared against 0.5 when Dress chooses the eyebrows.
    /// </summary>
    public float Gender, Height = 1f, Weight = 0.45f;
    public Color32 Skin = new Color32(200, 160, 130, 255);
    // Null = totally bald. Otherwise the path of one of the game's hair styles.
    public string Hair;
    public Color HairCol = new Color(0.1f, 0.07f, 0.05f);
    public string Face = "Avatar/Layers/Face/Face_Neutral";
    public string Top = "Avatar/Layers/Top/T-Shirt";
    public Color TopCol = Color.white;
    public string Bottom = "Avatar/Layers/Bottom/Jeans";
    public Color BottomCol = new Color(0.12f, 0.14f, 0.2f);
    public string Shoes = "Avatar/Accessories/Feet/Sneakers/Sneakers";
    public Color ShoeCol = Color.white;
    public string Head, Chest, Neck;
    public string Hello;
    public Color HeadCol = Color.black, ChestCol = Color.black, NeckCol = new Color(0.85f, 0.7f, 0.3f);
    // The product properties they prefer.
    public PropertyBase[] Likes = System.Array.Empty<PropertyBase>();
    public float Affinity = 0.85f;
    public CustomerStandard Standards = CustomerStandard.Moderate;
    // What they spend and how often they order.
    public float MinSpend = 400f, MaxSpend = 1100f;
    public int MinOrders = 2, MaxOrders = 4;
    public Day OrderDay = Day.Friday;
    /// <summary>
    /// Same hhmm form as the schedule times, so 1500 is 15:00.
    /// </summary>
    public int OrderTime = 1500;
}

// One roster entry: the neighbourhood they belong to, the person, and the drugs they take with how
// strongly they like each.
internal sealed class Npc
{
    public Region Region;
    public PersonSpec P;
    /// <summary>
    /// Each pair is a drug and how strongly they like it, passed to WithAffinities.
    /// </summary>
    public (DrugType, float)[] Drugs;
}
