/*
 * MongoDB record of a reported clan message, storing the clan, sender and reporter names next to
 * their ObjectId ids.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class ReportedMessage
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }
    
    [BsonRepresentation(BsonType.ObjectId)]
    public string MessageId { get; set; }

    /// <summary>
    /// The report keeps its own copy of the message text alongside MessageId.
    /// </summary>
    public string Content { get; set; }
    
    [BsonRepresentation(BsonType.ObjectId)]
    public string ClanId { get; set; }
    
    public string ClanName { get; set; }

    [BsonRepresentation(BsonType.ObjectId)]
    public string SenderId { get; set; }
    
    public string SenderName { get; set; }

    [BsonRepresentation(BsonType.ObjectId)]
    public string ReporterId { get; set; }

    public string ReporterName { get; set; }

    /// <summary>
    /// Defaults to the UTC time of construction.
    /// </summary>
    public DateTime ReportedAt { get; set; } = DateTime.UtcNow;
}
