/*
 * One player's combat counts: attacks, troops lost and defeated, provinces captured and lost.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

[BsonIgnoreExtraElements]
public class PlayerStats
{
    public int AttacksMade { get; set; }
    public int TroopsLost { get; set; }
    public int TroopsDefeated { get; set; }
    public int ProvincesCaptured { get; set; }
    public int ProvincesLost { get; set; }
}
