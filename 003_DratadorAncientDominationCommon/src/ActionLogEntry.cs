/*
 * Records one game action for MongoDB storage: who acted, the source and target provinces, the
 * troop counts requested and held before the move, and the counts, losses and capture result once
 * its animation ends. Stored fields with no matching property are skipped on read.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

[BsonIgnoreExtraElements]
public class ActionLogEntry
{
    public ActionType Type { get; set; }

    // Actors
    public string SourcePlayerName { get; set; }
    public string TargetPlayerName { get; set; }

    // Locations
    public int SourceProvinceId { get; set; }
    public int TargetProvinceId { get; set; }

    // Requested Amount Tracking
    public int TransferAmount { get; set; }
    public int RequestedAmount { get; set; }
    public int SourceTroopsBefore { get; set; }
    public int TargetTroopsBefore { get; set; }
    public int TroopsLeftBehind { get; set; }
    public int SurvivingAttackers { get; set; }
    public int RemainingDefenders { get; set; }

    // Final tracking after animation ends
    public int SourceTroopsAfter { get; set; }
    public int TargetTroopsAfter { get; set; }
    public int AttackerLosses { get; set; }
    public int DefenderLosses { get; set; }
    public bool Captured { get; set; }
    public bool TargetWasNeutral { get; set; }

    public string? Message { get; set; }
    /// <summary>
    /// Defaults to the UTC time the object is built; a stored entry that lacks this field takes its
    /// load time.
    /// </summary>
    public DateTime CreatedAt { get; set; } = DateTime.UtcNow;
}
