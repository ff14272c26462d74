/*
 * One clan's entry in a weekly league, with its bot flag, medal total and per-player ticket and
 * medal records.
 */
using System.Collections.Generic;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;


namespace Dratador.AncientDomination.Common;
public class LeagueClanInfo
{
    [BsonRepresentation(BsonType.ObjectId)]
    public string ClanId { get; set; }
    /// <summary>
    /// Name and member count are skipped by the serializer, so after every read they are null and
    /// zero until set in memory.
    /// </summary>
    [BsonIgnore] public string ClanName { get; set; }
    public bool IsBot { get; set; }
    [BsonIgnore] public int MemberCount { get; set; }
    public int TotalMedals { get; set; }
    public List<LeaguePlayerRecord> PlayerRecords { get; set; } = new List<LeaguePlayerRecord>();
}
