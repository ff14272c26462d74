/*
 * Redeemable gift code granting gems, coins and an optional chest. A newly created code starts
 * active.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class GiftCode
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }

    [BsonElement("Code")]
    public string Code { get; set; } = null!;

    [BsonElement("IsActive")]
    public bool IsActive { get; set; } = true;

    [BsonElement("RewardGems")]
    public int RewardGems { get; set; }

    [BsonElement("RewardCoins")]
    public int RewardCoins { get; set; }

    /// <summary>
    /// Read and written through FlexibleStringSerializer instead of the default string serializer,
    /// so stored chest values follow that serializer's rules.
    /// </summary>
    [BsonElement("RewardChest")]
    [BsonSerializer(typeof(FlexibleStringSerializer))]
    public string? RewardChest { get; set; }
}
