// Stands in for the game's server (not in this repository): part 2, matchmaking, /gamehub and the game
// actions (filled in by part 2).
namespace GameServer;

public static class MatchEndpoints
{
    public static IServiceCollection AddMatch(this IServiceCollection services)
    {
        return services;
    }

    public static WebApplication MapMatch(this WebApplication app)
    {
        return app;
    }
}
