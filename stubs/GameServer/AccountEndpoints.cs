// Stands in for the game's server (not in this repository): part 1, start-up, account, heroes, troops,
// progression, leaderboard and history.
namespace GameServer;

public static class AccountEndpoints
{
    public static WebApplication MapAccount(this WebApplication app)
    {
        return app;
    }
}
