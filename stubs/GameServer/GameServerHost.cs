// Stands in for the game's server (not in this repository): builds the app, used by Program.cs and by tests.
namespace GameServer;

public static class GameServerHost
{
    public const string DefaultUrl = "http://127.0.0.1:5080";

    /// <summary>
    /// Listens where --urls says (127.0.0.1:5080 when it says nothing). JSON stays at ASP.NET Core's
    /// defaults: camelCase, enums as numbers, as the client expects.
    /// </summary>
    public static WebApplication Build(params string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ApplicationName = typeof(GameServerHost).Assembly.GetName().Name,
            ContentRootPath = AppContext.BaseDirectory
        });
        if (string.IsNullOrEmpty(builder.Configuration["urls"]))
            builder.WebHost.UseUrls(DefaultUrl);

        builder.Services.AddSingleton<ServerState>();
        builder.Services.AddSignalR();
        builder.Services.AddMatch();
        builder.Services.AddClans();

        var app = builder.Build();
        app.MapAccount();   // start-up, account, heroes, troops, progression, leaderboard, history
        app.MapAssets();    // resource manifest and placeholder files
        app.MapMatch();     // matchmaking, /gamehub, game actions
        app.MapRewards();   // chests, shop, missions, tutorial, referral, league
        app.MapClans();     // clans, /clanhub
        return app;
    }
}
