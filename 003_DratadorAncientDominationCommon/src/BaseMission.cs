/*
 * Mission template read from MongoDB, holding the reward coins, gems and optional chest type, plus
 * an ordered list of task goals. Extra stored fields are ignored on read. A player's mission
 * progress starts at sequence 1, and MissionTaskProgress mirrors each task's fields while adding a
 * current value.
 */
using System.Collections.Generic;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;


namespace Dratador.AncientDomination.Common;
[BsonIgnoreExtraElements]
public class BaseMission
{
    /// <summary>
    /// Held as a string in code but stored as a BSON ObjectId, so any value assigned must be a
    /// valid ObjectId string or serialization fails.
    /// </summary>
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string Id { get; set; }

    [BsonElement("SequenceNumber")]
    public int SequenceNumber { get; set; }

    [BsonElement("Title")]
    public string Title { get; set; }

    /// <summary>
    /// A null description, like a null chest type below, is left out of the stored document instead
    /// of being written as null.
    /// </summary>
    [BsonElement("Description")]
    [BsonIgnoreIfNull]
    public string Description { get; set; }

    [BsonElement("RewardCoins")]
    public int RewardCoins { get; set; }

    [BsonElement("RewardGems")]
    public int RewardGems { get; set; }

    [BsonElement("RewardChestType")]
    [BsonIgnoreIfNull]
    public string RewardChestType { get; set; }

    /// <summary>
    /// The empty-list initialiser also runs when the driver builds the object, so a stored mission
    /// without Tasks reads back with an empty list, not null.
    /// </summary>
    [BsonElement("Tasks")]
    public List<BaseMissionTask> Tasks { get; set; } = new();
}
