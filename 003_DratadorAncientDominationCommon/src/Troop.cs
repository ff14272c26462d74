/*
 * Troop definition with base attack, defence against infantry and cavalry, camp space cost, type,
 * images, icon, a default-unlocked flag and per-level upgrade data. The data-annotation attributes
 * give display labels and a required-name check. Levels maps a level number to that level's costs
 * and stats, and extra stored fields are ignored on read.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Dratador.AncientDomination.Common;

[BsonIgnoreExtraElements]
public class Troop
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }

    /// <summary>
    /// The required check runs only where data-annotation validation is invoked; the MongoDB
    /// serializer does not enforce it.
    /// </summary>
    [Display(Name = "نام نیرو")]
    [Required(ErrorMessage = "نام نیرو الزامی است")]
    public string Name { get; set; }

    [Display(Name = "توضیحات")]
    public string? Description { get; set; }

    [Display(Name = "قدرت پایه حمله")]
    public int Attack { get; set; }

    [Display(Name = "قدرت دفاع در برابر پیاده‌نظام")]
    public int DefenseInfantry { get; set; }

    [Display(Name = "قدرت دفاع در برابر سواره‌نظام")]
    public int DefenseCavalry { get; set; }

    [Display(Name = "فضای اشغالی در کمپ")]
    public int PopulationCost { get; set; }

    [Display(Name = "نوع نیرو")]
    public TroopType Type { get; set; }

    [Display(Name = "عکس صورت (برای لیست نیروها)")]
    public string? FaceImage { get; set; }

    [Display(Name = "عکس قدی (برای اسلات بالا)")]
    public string? FullBodyImage { get; set; }

    [Display(Name = "نیروی پیش‌فرض (باز شده از ابتدا)")]
    public bool IsDefaultUnlocked { get; set; }

    [Display(Name = "آیکون (فونت RPGAwesome)")]
    public string? Icon { get; set; }

    /// <summary>
    /// Stored as an array of k/v documents because the keys are ints. The key and the value's own
    /// Level field are separate, and this type does not keep them equal.
    /// </summary>
    [Display(Name = "سطوح ارتقا")]
    [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<int, TroopLevelInfo> Levels { get; set; } = new();
}

/// <summary>
/// Costs and stats for one troop level: upgrade cost, cards required, attack, and the two defence
/// values. Extra stored fields are ignored on read.
/// </summary>
[BsonIgnoreExtraElements]
public class TroopLevelInfo
{
    public int Level { get; set; }
    public int UpgradeCost { get; set; }
    public int RequiredCards { get; set; }
    public int Attack { get; set; }
    public int DefenseInfantry { get; set; }
    public int DefenseCavalry { get; set; }
}
