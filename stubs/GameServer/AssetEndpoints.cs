// Stands in for the game's server (not in this repository): part 1, the resource manifest and its
// placeholder files.
namespace GameServer;

public static class AssetEndpoints
{
    public static WebApplication MapAssets(this WebApplication app)
    {
        return app;
    }
}
