// Stands in for the game's server (not in this repository): part 4, clans and /clanhub (filled in by
// part 4).
namespace GameServer;

public static class ClanEndpoints
{
    public static IServiceCollection AddClans(this IServiceCollection services)
    {
        return services;
    }

    public static WebApplication MapClans(this WebApplication app)
    {
        return app;
    }
}
