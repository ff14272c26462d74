// Stands in for the game's server (not in this repository): part 3, chests, shop, missions, tutorial,
// referral and league.
namespace GameServer;

public static class RewardEndpoints
{
    public static WebApplication MapRewards(this WebApplication app)
    {
        return app;
    }
}
