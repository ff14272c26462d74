/*
 * Describes a map stored in MongoDB: its name, SVG markup, starting provinces, active flag and
 * admin tuning values for troop difficulty and the smallest province area kept during map
 * generation.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common.Entities;

[BsonIgnoreExtraElements]
public class GameMap
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string Id { get; set; } = ObjectId.GenerateNewId().ToString();
    public string Name { get; set; } = string.Empty;
    public string SvgContent { get; set; } = string.Empty;
    public List<Province> BaseProvinces { get; set; } = [];

    public bool IsActive { get; set; } = true;

    // === New Admin Settings ===
    // Base area for adjusting troops: Difficulty = (ActualArea / AreaPerProvince)
    public float AreaPerProvince { get; set; } = 2500.0f;

    // Map Generation min area threshold
    public float MinProvinceArea { get; set; } = 100.0f;
    [BsonRepresentation(BsonType.DateTime)]
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
