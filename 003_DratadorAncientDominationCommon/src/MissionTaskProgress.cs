using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Dratador.AncientDomination.Common;

public class MissionTaskProgress
{
    /// <summary>
    /// Stored as the enum name, same as BaseMissionTask.ActionType, so renaming members breaks
    /// stored progress.
    /// </summary>
    [BsonElement("ActionType")]
    [BsonRepresentation(BsonType.String)]
    public MissionActionType ActionType { get; set; }

    [BsonElement("TargetParameter")]
    [BsonIgnoreIfNull]
    public string TargetParameter { get; set; }

    /// <summary>
    /// ProgressRatio caps at 1.0, so CurrentValue may pass TargetValue; e.g. 7 of 5 gives a ratio
    /// of 1.0 and IsCompleted is true.
    /// </summary>
    [BsonElement("CurrentValue")]
    public int CurrentValue { get; set; }

    /// <summary>
    /// A TargetValue of 0 makes the task count as completed while its ProgressRatio stays 0.
    /// </summary>
    [BsonElement("TargetValue")]
    public int TargetValue { get; set; }

    [BsonElement("PersianName")]
    [BsonIgnoreIfNull]
    public string PersianName { get; set; }

    [BsonElement("Description")]
    [BsonIgnoreIfNull]
    public string Description { get; set; }

    // Calculated property, ignored from MongoDB
    [BsonIgnore]
    public bool IsCompleted => CurrentValue >= TargetValue;

    // Helper property for UI
    [BsonIgnore]
    public bool HasTargetParameter => !string.IsNullOrEmpty(TargetParameter);

    // Helper property for UI to know if there is a story text to display
    [BsonIgnore]
    public bool HasDescription => !string.IsNullOrEmpty(Description);

    // Calculated property for the progress bar
    [BsonIgnore]
    public double ProgressRatio => TargetValue != 0 ? Math.Min(1.0, (double)CurrentValue / TargetValue) : 0;

    // Helper property to determine if the unfinished task needs admin verification before rewarding
    [BsonIgnore]
    public bool NeedsVerification => !IsCompleted && ActionType == MissionActionType.JoinAlliance;
}
