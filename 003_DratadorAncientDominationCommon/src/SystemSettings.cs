/*
 * Adjustable system values whose initialisers give a new settings object 100, 3600 and 250 as
 * defaults. Stored values replace these on read.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class SystemSettings
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)] // تبدیل خودکار رشته به ObjectId مانگو
    public string? Id { get; set; }

    public int MaxCoinRequestAmount { get; set; } = 100;

    public int CoinRequestCooldownSeconds { get; set; } = 3600;
        
    public int VipPassPrice { get; set; } = 250;
}
