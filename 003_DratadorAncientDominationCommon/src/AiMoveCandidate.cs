/*
 * One move an AI engine weighs: action, provinces, amount, score and hero use.
 */
namespace Dratador.AncientDomination.Common;

public class AiMoveCandidate
{
    public AiActionType ActionType { get; set; }
    public int SourceProvinceId { get; set; }
    public int TargetProvinceId { get; set; }
    public int Amount { get; set; }
    public double Score { get; set; }
    public bool UseHero { get; set; }
}
