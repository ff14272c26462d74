/*
 * Holds match statistics for both players; each starts as an empty PlayerStats.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common;

[BsonIgnoreExtraElements]
public class GameStats
{
    public PlayerStats Player1Stats { get; set; } = new();
    public PlayerStats Player2Stats { get; set; } = new();
}
