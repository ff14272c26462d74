/*
 * One goal inside a mission: the action to perform, an optional target parameter and the count
 * needed to finish it.
 */
using System;

using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;


namespace Dratador.AncientDomination.Common;
public class BaseMissionTask
{
    /// <summary>
    /// Stored as the enum member's name rather than its number, so renaming a MissionActionType
    /// member stops existing documents from reading.
    /// </summary>
    [BsonElement("ActionType")]
    [BsonRepresentation(BsonType.String)]
    public MissionActionType ActionType { get; set; }

    [BsonElement("TargetParameter")]
    [BsonIgnoreIfNull]
    public string TargetParameter { get; set; }

    [BsonElement("TargetValue")]
    public int TargetValue { get; set; }

    [BsonElement("PersianName")]
    [BsonIgnoreIfNull]
    public string PersianName { get; set; }

    [BsonElement("Description")]
    [BsonIgnoreIfNull]
    public string Description { get; set; }
}
