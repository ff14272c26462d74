/*
 * Stored clan chat message that also serves for coin requests and battle items; the BsonIgnore
 * members are computed or client-side values added on top for display.
 */
using System.Globalization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class ClanMessage
{
    [BsonId]
    [BsonRepresentation(BsonType.ObjectId)]
    public string? Id { get; set; }

    [BsonRepresentation(BsonType.ObjectId)]
    public string ClanId { get; set; }

    [BsonRepresentation(BsonType.ObjectId)]
    public string SenderId { get; set; }
    public string SenderName { get; set; }

    public DateTime Timestamp { get; set; } = DateTime.UtcNow;

    public ClanMessageType Type { get; set; }
    public string Content { get; set; }
    
    public int RequestedAmount { get; set; } = 0;
    public int FulfilledAmount { get; set; } = 0;
    public List<string> Fulfillers { get; set; } = new();
    public bool IsBattleAccepted { get; set; } = false;

    [BsonIgnore]
    public bool IsMine { get; set; } = false;

    /// <summary>
    /// True only for coin requests that have a positive target and have met or exceeded it.
    /// </summary>
    [BsonIgnore]
    public bool IsFulfilled => Type == ClanMessageType.CoinRequest && RequestedAmount > 0 && FulfilledAmount >= RequestedAmount;

    [BsonIgnore]
    public bool IsAcceptingBattle { get; set; }

    [BsonIgnore]
    public string FulfillersText 
    { 
        get 
        {
            if (Fulfillers == null || Fulfillers.Count == 0) return "";
            // Each repeat of a name in Fulfillers counts as one donation of 10 coins, so [A, A, B]
            // gives entries of 20 for A and 10 for B.
            var grouped = Fulfillers
                .GroupBy(f => f)
                .Select(g => $"{g.Key} ({g.Count() * 10} سکه)");
            return "اهدا کنندگان: " + string.Join("، ", grouped);
        } 
    }

    [BsonIgnore]
    public string PersianTimestampText
    {
        get
        {
            var persian = new PersianCalendar();
            // Converts the stored time to local time before taking its Persian calendar parts,
            // with month and day padded to two digits.
            var date = Timestamp.ToLocalTime();
            return $"{persian.GetYear(date)}/{persian.GetMonth(date):00}/{persian.GetDayOfMonth(date):00} {date:HH:mm}";
        }
    }
}
