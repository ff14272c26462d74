/*
 * MongoDB document for a clan, holding profile settings, league results, score, leader, and
 * embedded lists of members and join requests; Level is always derived from TotalScore through
 * GameLogicHelper.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Options;

namespace Dratador.AncientDomination.Common;

public class Clan
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }

    public string Name { get; set; }
    public string Username { get; set; }
    public string Bio { get; set; }
    public string FlagIcon { get; set; } 
    
    public ClanJoinSetting JoinSetting { get; set; }
    public int MinTrophies { get; set; } = 0;
    public int LeagueWins { get; set; } = 0;
    public int LastLeagueRank { get; set; } = 0;
    public int BestLeagueRank { get; set; } = 0;
    
    private int _totalScore = 0;

    public int TotalScore
    {
        get => _totalScore;
        set => _totalScore = value;
    }

    /// <summary>
    /// The setter discards any assigned value, so every read of Level recomputes it from the
    /// current _totalScore.
    /// </summary>
    public int Level 
    { 
        get => GameLogicHelper.CalculateLevelFromScore(_totalScore);
        set { } 
    }

    public int XP { get; set; } = 0;

    /// <summary>
    /// Stored as an ObjectId but exposed as a string.
    /// </summary>
    [BsonRepresentation(BsonType.ObjectId)]
    public string LeaderId { get; set; }
    public bool IsBot { get; set; } = false;

    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

    public List<ClanMember> Members { get; set; } = new();
    public List<ClanJoinRequest> JoinRequests { get; set; } = new();
}
