/*
 * One week's league with its status and participating clans. Clan names and member counts inside
 * it are not stored.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;

namespace Dratador.AncientDomination.Common;



public class WeeklyLeague
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string Id { get; set; }

    public string WeekId { get; set; }
    public LeagueStatus Status { get; set; }
    public List<LeagueClanInfo> Clans { get; set; } = new List<LeagueClanInfo>();
}
