/*
 * Resolves image names for heroes, factions and eras into paths under a configurable local
 * resource root, and defines MongoDB-mapped hero and faction definition documents.
 * GameConfig.LocalResourceBasePath is static state shared by every path helper in this file, and
 * those helpers return bare names until it is set. SafeEnumSerializer lets HeroInfo and
 * FactionInfo ids load whether they are stored as enum names or as 32-bit integers, and it writes
 * them back as names.
 */
using MongoDB.Bson.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization.Serializers;

namespace Dratador.AncientDomination.Common;

public static class GameConfig
{
    /// <summary>
    /// Empty by default, which turns off path combining in every image helper here, so it must be
    /// assigned before any image path is read.
    /// </summary>
    public static string LocalResourceBasePath { get; set; } = string.Empty;

    public static string GetImagePath(string imageName)
    {
        // Null or empty names, and absolute http/https URLs, pass through unchanged so that remote
        // images never get a local folder prefix.
        if (string.IsNullOrEmpty(imageName)) return imageName;
        if (imageName.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || 
            imageName.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            return imageName;
        
        if (!string.IsNullOrEmpty(LocalResourceBasePath))
        {
            // For example, base "/res" and "a.png" give "/res/Images/a.png" on Unix.
            return System.IO.Path.Combine(LocalResourceBasePath, "Images", imageName);
        }
        return imageName;
    }

    public static string GetEraImagePath(string imageName)
    {
        if (string.IsNullOrEmpty(imageName)) return imageName;
        if (imageName.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || 
            imageName.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            return imageName;
        
        if (!string.IsNullOrEmpty(LocalResourceBasePath))
        {
            // Same pass-through rules as GetImagePath; only the "Eras" subfolder differs.
            return System.IO.Path.Combine(LocalResourceBasePath, "Eras", imageName);
        }
        return imageName; 
    }
}

public class SafeEnumSerializer<TEnum> : SerializerBase<TEnum> where TEnum : struct
{
    /// <summary>
    /// Strings are matched case-insensitively, and an unmatched name yields default(TEnum) instead
    /// of throwing. Int32 values go through Enum.ToObject with no check that they name a defined
    /// member. Any other BSON type is skipped, so the reader moves past the value before default is
    /// returned.
    /// </summary>
    public override TEnum Deserialize(BsonDeserializationContext context, BsonDeserializationArgs args)
    {
        var type = context.Reader.GetCurrentBsonType();
        if (type == BsonType.String)
        {
            var stringValue = context.Reader.ReadString();
            if (Enum.TryParse<TEnum>(stringValue, true, out var result))
                return result;
            return default;
        }
        if (type == BsonType.Int32)
        {
            var intValue = context.Reader.ReadInt32();
            return (TEnum)Enum.ToObject(typeof(TEnum), intValue);
        }
        
        // Skip unknown types safely
        context.Reader.SkipValue();
        return default;
    }

    public override void Serialize(BsonSerializationContext context, BsonSerializationArgs args, TEnum value)
    {
        // Writes the member name, so a document stored with an integer id holds a string id after
        // it is saved again.
        context.Writer.WriteString(value.ToString());
    }
}

[BsonIgnoreExtraElements]
public class HeroInfo
{
    /// <summary>
    /// The enum is the document _id and is read through SafeEnumSerializer, so stored ids may be
    /// either strings or integers.
    /// </summary>
    [BsonId]
    [BsonSerializer(typeof(SafeEnumSerializer<HeroType>))]
    public HeroType Id { get; set; }
    
    public string Name { get; set; } = string.Empty;
    public FactionType Faction { get; set; }
    public HeroAbility Ability { get; set; }
    public string SpecialAbility { get; set; } = string.Empty;
    public int UnlockCost { get; set; } = 1000;
    public int UnlockLevel { get; set; } = 1;
    public HeroRarity Rarity { get; set; } = HeroRarity.Noble;
    /// <summary>
    /// GetImageSource sorts these thresholds, so their stored order does not matter.
    /// </summary>
    public List<int> OutfitChangeLevels { get; set; } = new List<int> { 5, 10, 15 };

    /// <summary>
    /// Stores each entry as a key/value subdocument rather than as a field named after the key,
    /// which allows the enum keys.
    /// </summary>
    [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<FactionType, int> PreferredFactions { get; set; } = new();
    
    public string Description { get; set; } = string.Empty;
    public string Icon { get; set; } = string.Empty;
    public string HeroImage { get; set; } = string.Empty;
    public string HeroFullLevel1 { get; set; } = string.Empty;
    public string HeroFullLevel2 { get; set; } = string.Empty;
    public string HeroFullLevel3 { get; set; } = string.Empty;
    public string HeroFullLevel4 { get; set; } = string.Empty;
    public string HeroFullLevel5 { get; set; } = string.Empty;
    public string Trait { get; set; } = string.Empty;

    [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<int, HeroLevelInfo> Levels { get; set; } = new Dictionary<int, HeroLevelInfo>();

    /// <summary>
    /// Each threshold the level has reached moves the outfit up by one, and the loop stops at the
    /// first threshold above the level. With {5,10,15}, level 1 gives outfit 1, level 7 gives 2,
    /// level 12 gives 3 and level 15 gives 4. Outfit 6 or higher matches no property and falls
    /// through to the generated name.
    /// </summary>
    public string GetImageSource(int level)
    {
        // Select outfit based on level thresholds
        int outfitId = 1;
        
        if (OutfitChangeLevels != null && OutfitChangeLevels.Count > 0)
        {
            int currentOutfitIdx = 2; // Will be outfit 2, 3, 4, 5...
            foreach (var threshold in OutfitChangeLevels.OrderBy(l => l))
            {
                if (level >= threshold)
                {
                    outfitId = currentOutfitIdx;
                    currentOutfitIdx++;
                }
                else
                {
                    break;
                }
            }
        }

        string fileName = outfitId switch
        {
            1 => HeroFullLevel1,
            2 => HeroFullLevel2,
            3 => HeroFullLevel3,
            4 => HeroFullLevel4,
            5 => HeroFullLevel5,
            _ => null
        };

        if (string.IsNullOrEmpty(fileName))
        {
            // For example, outfit 2 of a hero whose id is Foo becomes "foo_full_level_2.png".
            fileName = $"{Id.ToString().ToLower()}_full_level_{outfitId}.png";
        }

        // Only bare file names get the "heros" folder. A value containing a slash or backslash is
        // treated as a path already and returned as it is.
        if (!string.IsNullOrEmpty(GameConfig.LocalResourceBasePath) && !fileName.Contains("/") && !fileName.Contains("\\"))
        {
            return System.IO.Path.Combine(GameConfig.LocalResourceBasePath, "heros", fileName);
        }
        return fileName;
    }

    /// <summary>
    /// Outfit for level 1, which is outfit 1 unless a threshold is at or below 1.
    /// </summary>
    public string ImageSource => GetImageSource(1);

    public string PortraitImageSource
    {
        get
        {
            // Falls back to the lowercased enum name plus ".png" when no portrait is configured.
            var fileName = !string.IsNullOrEmpty(HeroImage) ? HeroImage : Id.ToString().ToLower() + ".png";
            if (!string.IsNullOrEmpty(GameConfig.LocalResourceBasePath) && !fileName.Contains("/") && !fileName.Contains("\\"))
            {
                return System.IO.Path.Combine(GameConfig.LocalResourceBasePath, "heros", fileName);
            }
            return fileName;
        }
    }

    public bool IsEnabled { get; set; }
}

public class HeroLevelInfo
{
    public int Level { get; set; }
    public int UpgradeCost { get; set; }
    public int RequiredUserLevel { get; set; }
    public int RequiredTokens { get; set; }
    public int RewardScore { get; set; }
    public HeroAbility Ability { get; set; }
}

[BsonIgnoreExtraElements]
public class FactionInfo
{
    [BsonId]
    [BsonSerializer(typeof(SafeEnumSerializer<FactionType>))]
    public FactionType Id { get; set; }
    
    public string FarsiName { get; set; }
    public string EnglishName { get; set; }
    public string Icon { get; set; }
    
    /// <summary>
    /// Always derived from the id, e.g. "&lt;base&gt;/empires/&lt;id lowercased&gt;.png", and
    /// independent of Icon.
    /// </summary>
    public string ImageSource => !string.IsNullOrEmpty(GameConfig.LocalResourceBasePath) ? System.IO.Path.Combine(GameConfig.LocalResourceBasePath, "empires", Id.ToString().ToLower() + ".png") : Id.ToString().ToLower() + ".png";
    
    public string GlowColorHex { get; set; } = "#FFD700";
    public FactionAbility Ability { get; set; }
    public string AbilityDescription { get; set; }
    public string BriefDescription { get; set; }
    public string AbilityBrief { get; set; }
}
