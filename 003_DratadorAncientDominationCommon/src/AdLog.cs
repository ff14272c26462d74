/*
 * MongoDB record tracing one player's ad reward attempt, with RequestedAt marking the start and
 * IsCompleted, IsRewarded, ErrorMessage and CompletedAt recording how it ended; Id is a string in
 * C# but an ObjectId in storage.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class AdLog
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }

    public string PlayerId { get; set; }
    public string PlayerName { get; set; }
    public string RewardType { get; set; } // Gold, Gem, Chest, Bundle, Video

    public DateTime RequestedAt { get; set; }
    
    public bool IsCompleted { get; set; }
    public bool IsRewarded { get; set; }
    public string? ErrorMessage { get; set; }
    public DateTime? CompletedAt { get; set; }
}
