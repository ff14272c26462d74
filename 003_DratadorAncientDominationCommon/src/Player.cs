/*
 * Persisted player account kept as one MongoDB document: identity, currencies, win and league
 * counters, heroes, troops, chests, reward claim times, VIP state, and mission and tutorial
 * progress. Level and CampCapacity are derived from TotalScore through GameLogicHelper on every
 * read. Their stored values are written out, but the empty setters discard what comes back. ClanId
 * turns blank input into null so a clanless player has no ClanId element. Every list and
 * dictionary starts non-null.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;
using System;
using System.Collections.Generic;

namespace Dratador.AncientDomination.Common;

[BsonIgnoreExtraElements]
public class Player
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string Id { get; set; }

    [BsonElement("Name")]
    public string Name { get; set; }

    [BsonElement("Mobile")]
    public string Mobile { get; set; }

    [BsonElement("VerifiedByEhrazkon")]
    public bool VerifiedByEhrazkon { get; set; }

    [BsonElement("Avatar")]
    public string Avatar { get; set; }

    [BsonElement("UniqueTag")]
    public string UniqueTag { get; set; }

    [BsonElement("Token")]
    public string Token { get; set; }

    [BsonElement("Wins")]
    public int Wins { get; set; }

    [BsonElement("Losses")]
    public int Losses { get; set; }

    [BsonElement("LeagueMatchesPlayed")]
    public int LeagueMatchesPlayed { get; set; }

    [BsonElement("LeaguePoints")]
    public int LeaguePoints { get; set; }

    [BsonElement("PendingLeagueRewardCoins")]
    public int PendingLeagueRewardCoins { get; set; }

    [BsonElement("PendingLeagueRank")]
    public int PendingLeagueRank { get; set; }

    /// <summary>
    /// Backing field for TotalScore. Both Level and CampCapacity are computed from it.
    /// </summary>
    private int _totalScore;
    private string? _clanId;

    [BsonElement("TotalScore")]
    public int TotalScore
    {
        get => _totalScore;
        set => _totalScore = value;
    }

    [BsonElement("Level")]
    public int Level
    {
        // Recomputed from the total score on each access. The empty setter lets the deserializer
        // assign the stored element harmlessly, so changing TotalScore is the only way to change
        // Level.
        get => GameLogicHelper.CalculateLevelFromScore(_totalScore);
        set { 
        }
    }

    [BsonElement("CampCapacity")]
    public int CampCapacity
    {
        // Chains through Level to TotalScore, so raising the score can raise capacity with no
        // other write. Values assigned here are dropped.
        get => GameLogicHelper.CalculateCampCapacity(Level);
        set { 
        }
    }

    [BsonElement("Gems")]
    public int Gems { get; set; }

    [BsonElement("UpdatedAt")]
    public DateTime UpdatedAt { get; set; }

    [BsonElement("ClanId")]
    [BsonRepresentation(BsonType.ObjectId)]
    [BsonIgnoreIfNull]
    public string? ClanId
    {
        get => _clanId;
        // Null, empty or whitespace input all become null, which BsonIgnoreIfNull then omits from
        // storage. Any other value must be a valid ObjectId string.
        set => _clanId = string.IsNullOrWhiteSpace(value) ? null : value;
    }

    [BsonElement("IsBot")]
    public bool IsBot { get; set; }

    [BsonElement("Loyalty")]
    public int Loyalty { get; set; }

    /// <summary>
    /// Each entry is stored as an ObjectId, so every string added must be a valid ObjectId.
    /// </summary>
    [BsonElement("UnlockedTroops")]
    [BsonRepresentation(BsonType.ObjectId)]
    public List<string> UnlockedTroops { get; set; } = new();

    [BsonElement("ActiveTroops")]
    public List<PlayerTroopAllocation> ActiveTroops { get; set; } = new();

    /// <summary>
    /// These claim times stay null until first assigned. A null value therefore means no claim has
    /// been recorded.
    /// </summary>
    [BsonElement("LastDailyChestClaimTime")]
    public DateTime? LastDailyChestClaimTime { get; set; }

    [BsonElement("LastDailyGemsClaimTime")]
    public DateTime? LastDailyGemsClaimTime { get; set; }

    [BsonElement("LastAdGemsClaimTime")]
    public DateTime? LastAdGemsClaimTime { get; set; }

    [BsonElement("LastAdChestClaimTime")]
    public DateTime? LastAdChestClaimTime { get; set; }

    [BsonElement("IsVip")]
    public bool IsVip { get; set; }

    [BsonElement("VipExpiryDate")]
    public DateTime? VipExpiryDate { get; set; }

    [BsonElement("IsCurrentMissionRewardReady")]
    public bool IsCurrentMissionRewardReady { get; set; }

    [BsonElement("IsTutorialRewardReady")]
    public bool IsTutorialRewardReady { get; set; }

    /// <summary>
    /// A new player starts with the Persia faction, the Cyrus hero and 50 coins.
    /// </summary>
    [BsonElement("Faction")]
    public FactionType Faction { get; set; } = FactionType.Persia;

    [BsonElement("HeroType")]
    public HeroType HeroType { get; set; } = HeroType.Cyrus;

    [BsonElement("Coins")]
    public int Coins { get; set; } = 50;

    /// <summary>
    /// Seeded with Cyrus, which keeps the default HeroType among the unlocked heroes.
    /// </summary>
    [BsonElement("UnlockedHeroes")]
    public List<HeroType> UnlockedHeroes { get; set; } = new() { HeroType.Cyrus };

    /// <summary>
    /// This dictionary and the ones below are stored as arrays of documents with k and v fields, so
    /// queries on one key must match inside the array.
    /// </summary>
    [BsonElement("HeroLevels")]
    [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<HeroType, int> HeroLevels { get; set; } = new();

    [BsonElement("HeroTokens")]
    [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<HeroType, int> HeroTokens { get; set; } = new();

    [BsonElement("TroopLevels")]
    [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<string, int> TroopLevels { get; set; } = new();

    [BsonElement("TroopCards")]
    [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<string, int> TroopCards { get; set; } = new();

    [BsonElement("ChestPityCounters")]
    [BsonDictionaryOptions(DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<string, int> ChestPityCounters { get; set; } = new();

    /// <summary>
    /// Set to the construction time in UTC. When a document is read, the stored value replaces it.
    /// </summary>
    [BsonElement("CreatedAt")]
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    [BsonElement("UsedGiftCodes")]
    public List<string> UsedGiftCodes { get; set; } = new();

    [BsonElement("Chests")]
    public List<Chest> Chests { get; set; } = new();

    /// <summary>
    /// Defaults to an empty string rather than null. The same holds for BazaarAccountId.
    /// </summary>
    [BsonElement("ReferredBy")]
    public string ReferredBy { get; set; } = string.Empty;

    [BsonElement("InvitedPlayerNames")]
    public List<string> InvitedPlayerNames { get; set; } = new();

    [BsonElement("UsedPurchaseTokens")]
    public List<string> UsedPurchaseTokens { get; set; } = new();

    [BsonElement("BazaarAccountId")]
    public string BazaarAccountId { get; set; } = string.Empty;

    [BsonElement("ClaimedProgressionLevels")]
    public List<int> ClaimedProgressionLevels { get; set; } = new();

    [BsonElement("ClaimedPremiumProgressionLevels")]
    public List<int> ClaimedPremiumProgressionLevels { get; set; } = new();

    /// <summary>
    /// Mission sequence and tutorial step both start at 1 for a new player.
    /// </summary>
    [BsonElement("CurrentMissionSequence")]
    public int CurrentMissionSequence { get; set; } = 1;

    [BsonElement("CurrentMissionProgress")]
    public List<MissionTaskProgress> CurrentMissionProgress { get; set; } = new();

    [BsonElement("CurrentTutorialStepId")]
    public int CurrentTutorialStepId { get; set; } = 1;
}
