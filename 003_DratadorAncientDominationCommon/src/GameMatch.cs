/*
 * State of one match between Player1 and an optional Player2, with a bot flag. It tracks whose
 * turn it is, the status, the provinces, a turn counter starting at 1, stats, and the last logged
 * action and AI move. Extra stored fields are ignored on read.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;
using System;
using System.Text.Json.Serialization;

namespace Dratador.AncientDomination.Common;

[BsonIgnoreExtraElements]
public class GameMatch
{
    private DateTime _turnStartedAt;

    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }

    public string? JoinCode { get; set; }
    public bool IsFriendly { get; set; }       
    public bool IsLeagueMatch { get; set; }    
        
    public PlayerProfile Player1 { get; set; } = null!;
    public PlayerProfile? Player2 { get; set; }
    public bool IsBot { get; set; }
        
    public Faction CurrentTurn { get; set; }
    public GameStatus Status { get; set; }
    public ActionLogEntry? LastActionLog { get; set; }
    public AiMoveResult? LastAiMove { get; set; }
        
    /// <summary>
    /// The setter only relabels the value's Kind as UTC and does not convert it. A local 14:00
    /// therefore becomes 14:00 UTC, so callers must pass times already in UTC.
    /// </summary>
    public DateTime TurnStartedAt 
    { 
        get => _turnStartedAt; 
        set => _turnStartedAt = DateTime.SpecifyKind(value, DateTimeKind.Utc); 
    }
        
    public List<Province> Provinces { get; set; } = new();
    public int TurnCount { get; set; } = 1;
    public GameStats Stats { get; set; } = new();
}
