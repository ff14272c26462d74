using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Dratador.AncientDomination.Common;

/// <summary>
/// Represents a completed historical match record for a player
/// to be displayed in the client's profile / history window.
/// </summary>
public class PlayerHistoryRecord
{
    /// <summary>
    /// Without BsonIgnoreExtraElements, a stored record with an undeclared field fails to
    /// deserialize.
    /// </summary>
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }

    /// <summary>
    /// Stored under lowercase field names, unlike the other models, so queries must use "playerId"
    /// and the like.
    /// </summary>
    [BsonElement("playerId")]
    public string PlayerId { get; set; } = null!;

    [BsonElement("opponentId")]
    public string OpponentId { get; set; } = null!;

    [BsonElement("opponentName")]
    public string OpponentName { get; set; } = null!;

    [BsonElement("date")]
    public DateTime Date { get; set; }

    [BsonElement("isWin")]
    public bool IsWin { get; set; }

    [BsonElement("totalPoints")]
    public int TotalPoints { get; set; }

    [BsonElement("gameId")]
    public string GameId { get; set; } = null!;
}
