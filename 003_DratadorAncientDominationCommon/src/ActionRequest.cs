/*
 * Payload asking to send troops, counted per troop id, from one province to another in one game.
 */
using System.ComponentModel.DataAnnotations;

namespace Dratador.AncientDomination.Common;

public class ActionRequest
{
    public string GameId { get; set; }
    public int SourceProvinceId { get; set; }
    public int TargetProvinceId { get; set; }
    public Dictionary<string, int> TroopsToSend { get; set; } = new();
    public bool UseHero { get; set; }
}
