/*
 * A factory gives an engine per AI scenario; the engine picks a bot's best move in a match.
 */
using Dratador.AncientDomination.Common;

namespace Dratador.AncientDomination.Api.Services;

public interface IAiDecisionEngine
{
    AiMoveCandidate CalculateBestMove(GameMatch game, PlayerProfile botProfile);
}

public interface IAiDecisionEngineFactory
{
    IAiDecisionEngine GetEngine(AiScenario scenario);
}
