/*
 * MongoDB record of a player's request to join a clan; its ids are stored as ObjectIds, and Status
 * tracks the request's outcome.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class ClanJoinRequest
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string Id { get; set; }

    [BsonRepresentation(BsonType.ObjectId)]
    public string ClanId { get; set; }

    [BsonRepresentation(BsonType.ObjectId)]
    public string UserId { get; set; }

    // Denormalised fields stored at request time.
    public string UserName { get; set; }
    public int UserTrophies { get; set; }

    public JoinRequestStatus Status { get; set; }
    /// <summary>
    /// Set to the UTC time of construction, unless a loaded document overwrites it.
    /// </summary>
    public DateTime RequestedAt { get; set; } = DateTime.UtcNow;
}
