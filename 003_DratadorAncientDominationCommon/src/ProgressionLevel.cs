/*
 * Describes one progression level: its number, required score, display text and image, and a
 * normal and a VIP reward, each made of a type, amount and target id.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class ProgressionLevel
{
    /// <summary>
    /// A string in C# but stored as an ObjectId in MongoDB.
    /// </summary>
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string Id { get; set; }
    public int Level { get; set; }
    public int RequiredScore { get; set; }
    public string Title { get; set; }
    public string EmpireName { get; set; }
    public string EmpireEnglishName { get; set; }
    public string HeroName { get; set; }
    public string Description { get; set; }
    public string Image { get; set; }
    /// <summary>
    /// Reward types are stored as their names, such as "Chest", so renaming a member stops stored
    /// levels from reading back.
    /// </summary>
    [BsonRepresentation(BsonType.String)]
    public RewardType NormalRewardType { get; set; }
    public int NormalRewardAmount { get; set; }
    public string NormalRewardTargetId { get; set; }
    [BsonRepresentation(BsonType.String)]
    public RewardType VipRewardType { get; set; }
    public int VipRewardAmount { get; set; }
    public string VipRewardTargetId { get; set; }
}
