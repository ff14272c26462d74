/*
 * Chest data in three layers: Chest is a player's chest sitting in a GUI slot, ChestInfo is the
 * stored template keyed by an id string, and ChestReward holds the min/max ranges and drop
 * settings that a template grants. A Chest points at its template through ChestTemplateId.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;

namespace Dratador.AncientDomination.Common;

[BsonIgnoreExtraElements]
public class Chest
{
    /// <summary>
    /// Each new instance gets a fresh GUID string, which a stored value replaces when a document is
    /// loaded.
    /// </summary>
    public string Id { get; set; } = Guid.NewGuid().ToString();
    
    public string ChestTemplateId { get; set; }
    
    public ChestStatus Status { get; set; }
    public DateTime? UnlockStartTime { get; set; }
    public int SlotIndex { get; set; } // 0, 1, 2 (For GUI Slots)
}

public class ChestReward
{
    public int MinCoins { get; set; }
    public int MaxCoins { get; set; }
    
    public int MinGems { get; set; }
    public int MaxGems { get; set; }
    
    public int MinHeroTokens { get; set; }
    public int MaxHeroTokens { get; set; }
    
    public int MinHeroes { get; set; }
    public int MaxHeroes { get; set; }
    
    /// <summary>
    /// Unless a template sets them, the defaults are 20.0 for the duplicate-token value, 0.0 for
    /// the hero drop chance and 100.0 for the troop drop chance.
    /// </summary>
    public double DuplicateHeroTokenPercentage { get; set; } = 20.0;
    public double HeroDropChance { get; set; } = 0.0;
    public int PityThreshold { get; set; }
    
    public int MinTroopCards { get; set; }
    public int MaxTroopCards { get; set; }
    public double TroopDropChance { get; set; } = 100.0; // Default 100
}

[BsonIgnoreExtraElements]
public class ChestInfo
{
    [BsonId]
    [BsonRepresentation(BsonType.String)]
    public string Id { get; set; } // e.g. "chest_rookie"
    
    public string Name { get; set; }
    public string ClosedImageUrl { get; set; }
    public string OpeningImageUrl { get; set; }
    public string OpenedImageUrl { get; set; }
    public TimeSpan UnlockTime { get; set; }
    public int DropWeight { get; set; }
    public int GemPrice { get; set; }
    
    public ChestReward Reward { get; set; }
}
