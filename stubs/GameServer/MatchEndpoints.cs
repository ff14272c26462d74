// Stands in for the game's server (not in this repository): matchmaking, /gamehub and the game
// actions. The actions carry only the match id and act for the side whose turn it is; each answers a
// bare bool (true: accepted), while the client learns the result from GameStateUpdated.
using Dratador.AncientDomination.Api.Services;
using Dratador.AncientDomination.Common;
using Microsoft.AspNetCore.Mvc;

namespace GameServer;

public static class MatchEndpoints
{
    /// <summary>
    /// GameService is one singleton under its own type and as IGameService (e.g. for the clan
    /// battles: CreateMatchAsync(p1, p2), then send the players the match id).
    /// </summary>
    public static IServiceCollection AddMatch(this IServiceCollection services)
    {
        services.AddSingleton<GameRepository>();
        services.AddSingleton<IGameRepository>(sp => sp.GetRequiredService<GameRepository>());
        services.AddSingleton<IAiDecisionEngine, AiDecisionEngine>();
        services.AddSingleton<GameService>();
        services.AddSingleton<IGameService>(sp => sp.GetRequiredService<GameService>());
        services.AddSingleton<Matchmaker>();
        return services;
    }

    public static WebApplication MapMatch(this WebApplication app)
    {
        app.MapHub<GameHub>("/gamehub");

        // A long poll: answers the match, or JSON null when the player left the queue.
        app.MapPost("api/match/find", async (ServerState s, Matchmaker matchmaker, HttpContext ctx, PlayerProfile profile) =>
        {
            if (s.ByToken(profile.Token) is not { } p || p.Id != profile.Id) return Results.Unauthorized();
            return await matchmaker.FindAsync(p, ctx.RequestAborted) is { } game ? Results.Ok(game) : Results.Content("null", "application/json");
        });

        app.MapGet("api/game/{gameId}", async (IGameRepository repo, string gameId)
            => await repo.GetGameAsync(gameId) is { } game ? Results.Ok(game) : Results.NotFound());

        app.MapPost("api/game/transfer", (IGameService games, IGameRepository repo, ActionRequest req)
            => Accepted(repo, req.GameId, () => games.TransferTroopsAsync(req)));
        app.MapPost("api/game/attack", (IGameService games, IGameRepository repo, ActionRequest req)
            => Accepted(repo, req.GameId, () => games.AttackProvinceAsync(req)));
        app.MapPost("api/game/buy-troops", (IGameService games, IGameRepository repo, ResourceActionRequest req)
            => Accepted(repo, req.GameId, () => games.BuyTroopsAsync(req)));
        app.MapPost("api/game/upgrade-wall", (IGameService games, IGameRepository repo, ResourceActionRequest req)
            => Accepted(repo, req.GameId, () => games.UpgradeWallAsync(req)));
        app.MapPost("api/game/{gameId}/surrender", (IGameService games, IGameRepository repo, string gameId, [FromBody] string playerId)
            => Accepted(repo, gameId, () => games.SurrenderAsync(gameId, playerId)));
        app.MapPost("api/game/aiturn", (IGameService games, IGameRepository repo, [FromBody] string gameId)
            => Accepted(repo, gameId, () => games.PlayAiTurnAsync(gameId)));
        app.MapPost("api/game/{gameId}/pass-turn", (IGameService games, IGameRepository repo, string gameId)
            => Accepted(repo, gameId, () => games.SkipTurnAsync(gameId)));
        return app;
    }

    /// <summary>True when the action was taken: every taken action logs a new LastActionLog, a refused one none.</summary>
    private static async Task<bool> Accepted(IGameRepository repo, string gameId, Func<Task<GameMatch>> action)
    {
        if (await repo.GetGameAsync(gameId ?? "") is not { } game) return false;
        var before = game.LastActionLog;
        return (await action()).LastActionLog != before;
    }
}
