/*
 * Shop catalogue entry. It holds the item type, internal and display names, description, image, a
 * fiat price and a gem price, the reward amount, an optional chest type, a bonus percentage, an
 * optional tag, a sort position and an active flag. A newly created item starts active.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class ShopItem
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }

    [BsonElement("ItemType")]
    public ShopItemType ItemType { get; set; }

    /// <summary>
    /// The null! initialisers only silence nullable warnings. A new item still has null names,
    /// description and image until they are assigned.
    /// </summary>
    [BsonElement("SystemName")]
    public string SystemName { get; set; } = null!;

    [BsonElement("DisplayName")]
    public string DisplayName { get; set; } = null!;

    [BsonElement("Description")]
    public string Description { get; set; } = null!;

    [BsonElement("ImageUrl")]
    public string ImageUrl { get; set; } = null!;

    /// <summary>
    /// A decimal holds the fiat price exactly, unlike the integer gem price below.
    /// </summary>
    [BsonElement("FiatPrice")]
    public decimal FiatPrice { get; set; }

    [BsonElement("GemPrice")] 
    public int GemPrice { get; set; }
        
    [BsonElement("RewardAmount")]
    public int RewardAmount { get; set; }

    /// <summary>
    /// Handled by FlexibleStringSerializer instead of the default string serializer, and left out
    /// of the document when null.
    /// </summary>
    [BsonElement("RewardChestType")]
    [BsonSerializer(typeof(FlexibleStringSerializer))]
    [BsonIgnoreIfNull]
    public string? RewardChestType { get; set; }

    [BsonElement("BonusPercentage")]
    public int BonusPercentage { get; set; }

    /// <summary>
    /// Left out of the document when null, so items without a tag have no TagText element.
    /// </summary>
    [BsonElement("TagText")]
    [BsonIgnoreIfNull]
    public string? TagText { get; set; }

    [BsonElement("SortOrder")]
    public int SortOrder { get; set; }

    [BsonElement("IsActive")]
    public bool IsActive { get; set; } = true;
}
