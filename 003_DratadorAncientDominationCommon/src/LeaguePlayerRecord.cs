/*
 * One player's ticket use and medal gain inside a clan's league entry. PlayerId is stored as an
 * ObjectId.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class LeaguePlayerRecord
{
    [BsonRepresentation(BsonType.ObjectId)]
    public string PlayerId { get; set; }
    public int TicketsUsed { get; set; }
    public int MedalsEarned { get; set; }
}
