using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

/// <summary>
/// Represents a troop allocation slot for a player, where each troop type has a percentage allocation.
/// </summary>
[BsonIgnoreExtraElements]
public class PlayerTroopAllocation
{
    [BsonElement("TroopId")]
    [BsonRepresentation(BsonType.ObjectId)]
    public string TroopId { get; set; }

    /// <summary>
    /// Percentage is not bounds-checked here; nothing on this class keeps the values within a range
    /// or summing to a total.
    /// </summary>
    [BsonElement("Percentage")]
    public int Percentage { get; set; }
}
