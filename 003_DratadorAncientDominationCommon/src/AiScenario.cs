/*
 * AI play styles; the engine factory picks an engine for each.
 */
namespace Dratador.AncientDomination.Common;

public enum AiScenario
{
    Standard,
    CapitalRush
}
