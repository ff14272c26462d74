/*
 * Error log record holding the message, stack trace, class and method, payload, user, and request
 * path and method. Extra stored fields are ignored on read.
 */
using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

[BsonIgnoreExtraElements]
public class SystemLog
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }

    /// <summary>
    /// Defaults to the UTC construction time; a stored value replaces it on read.
    /// </summary>
    public DateTime Timestamp { get; set; } = DateTime.UtcNow;

    public string? ErrorMessage { get; set; }

    public string? StackTrace { get; set; }

    public string? MethodName { get; set; }

    public string? ClassName { get; set; }

    public string? Payload { get; set; }

    public string? UserId { get; set; }

    public string? RequestPath { get; set; }

    public string? RequestMethod { get; set; }
}
