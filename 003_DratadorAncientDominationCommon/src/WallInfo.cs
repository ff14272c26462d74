/*
 * Stored definitions for walls and for troops. Walls are keyed by WallType, saved as its string
 * name. Troops carry names, images, combat stats and per-level data, which is stored as key-value
 * arrays because its keys are integers.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

[BsonIgnoreExtraElements]
public class WallInfo
{
    [BsonId]
    [BsonRepresentation(BsonType.String)]
    public WallType Type { get; set; }

    public string Name { get; set; } = string.Empty;
    public int SupportLevel { get; set; }
}

/// <summary>
/// Fields in stored documents that this class lacks are ignored on load, so loading does not fail
/// on them.
/// </summary>
[BsonIgnoreExtraElements]
public class TroopInfo
{
    public string Id { get; set; } = string.Empty;
    public TroopType Type { get; set; }
    public string FarsiName { get; set; } = string.Empty;

    /// <summary>Unlocked by default for all players.</summary>
    public bool IsDefaultUnlocked { get; set; } = false;
    public string Description { get; set; } = string.Empty;

    // Image Assets
    public string ImageSource { get; set; } = string.Empty;
    public string FaceImage { get; set; } = string.Empty;
    public string FullBodyImage { get; set; } = string.Empty;

    // Combat Stats
    public int AttackPower { get; set; } = 1;
    /// <summary>
    /// Combat values default to 1 unless the stored definition sets them.
    /// </summary>
    public int DefenseInfantry { get; set; } = 1;
    public int DefenseCavalry { get; set; } = 1;

    // User Interface
    public string Icon { get; set; } = string.Empty;

    // Level Scaling
    [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfArrays)]
    public Dictionary<int, TroopLevelInfo> Levels { get; set; } = new();
}
