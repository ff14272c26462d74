/*
 * Single document of game definitions keyed by id (factions, heroes, walls, chests, troops and
 * quests), plus settings for coin requests and the VIP pass price.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;

namespace Dratador.AncientDomination.Common;

public class GameDataDoc
{
    public Dictionary<string, FactionInfo> Factions { get; set; } = new();
    
    // Character ID Map
    public Dictionary<string, HeroInfo> Heroes { get; set; } = new();
    
    // Wall ID Map
    public Dictionary<string, WallInfo> Walls { get; set; } = new();
    
    // Chest ID Map
    public Dictionary<string, ChestInfo> Chests { get; set; } = new();
    
    // Troop ID Map
    public Dictionary<string, TroopInfo> Troops { get; set; } = new();
        
    // Quest ID Map
    public Dictionary<string, QuestDefinition> Quests { get; set; } = new();
    
    public int MaxCoinRequestAmount { get; set; } = 100;
    /// <summary>
    /// Defaults are at most 100 coins per request, a 3600-second (one hour) cooldown between
    /// requests, and a VIP pass price of 250.
    /// </summary>
    public int CoinRequestCooldownSeconds { get; set; } = 3600;
    
    public int VipPassPrice { get; set; } = 250;
}
