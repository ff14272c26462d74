/*
 * Request to apply an amount of one troop id to one province in a game.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

public class ResourceActionRequest
{
    public string GameId { get; set; } = string.Empty;
    public int ProvinceId { get; set; }
    public string TroopId { get; set; } = string.Empty;
    public int Amount { get; set; }
}
