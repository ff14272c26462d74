/*
 * Ranks AI difficulty 1 to 5; a zero default matches no level.
 */
namespace Dratador.AncientDomination.Common;

public enum AiDifficultyLevel
{
    Novice = 1,
    Aggressive = 2,
    Tactical = 3,
    Strategic = 4,
    Mastermind = 5,
}
