namespace Dratador.AncientDomination.Common;

/// <summary>
/// One contract for humans and the bot. Every call returns the updated match.
/// </summary>
public interface IGameService
{
    // Match Setup
    Task<GameMatch> CreateMatchAsync(PlayerProfile player1, PlayerProfile player2, bool isLeagueMatch = false);

    // Turn Actions (Both human players and bot can use these interfaces)
    Task<GameMatch> TransferTroopsAsync(ActionRequest request);
    Task<GameMatch> AttackProvinceAsync(ActionRequest request);

    // Trigger bot's automated turn evaluation
    Task<GameMatch> PlayAiTurnAsync(string gameId);

    // Surrender
    Task<GameMatch> SurrenderAsync(string gameId, string playerId);

    // Finish player turn
    Task<GameMatch> SkipTurnAsync(string gameId);
    /// <summary>
    /// Gold costs come from GoldConsumation.
    /// </summary>
    Task<GameMatch> BuyTroopsAsync(ResourceActionRequest request);
    Task<GameMatch> UpgradeWallAsync(ResourceActionRequest request);

    Task<GameMatch> SetPlayerReadyAsync(string gameId, string playerId);
}
