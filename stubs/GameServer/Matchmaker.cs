// Stands in for the game's server (not in this repository): matchmaking. A player who finds another
// waiting is paired with them, in a league match when both clans are in the week's league while its
// battles are on; one who waits BotWaitSeconds (3 unless configured) plays a bot.
using Dratador.AncientDomination.Common;
using Microsoft.AspNetCore.SignalR;

namespace GameServer;

public class Matchmaker(ServerState state, GameService games, IHubContext<GameHub> hub, IConfiguration config)
{
    private static readonly string[] BotNames = { "آریا", "سورنا", "بردیا", "آبتین", "کاوه", "مهرداد", "فرهاد", "اردوان" };

    private readonly TimeSpan _botWait = TimeSpan.FromSeconds(config.GetValue("BotWaitSeconds", 3.0));
    private readonly Dictionary<string, (PlayerProfile Player, TaskCompletionSource<GameMatch?> Match)> _waiting = new();

    /// <summary>The match found for the player (also pushed as MatchFound to the players' groups); null if they left or went away.</summary>
    public async Task<GameMatch?> FindAsync(PlayerProfile player, CancellationToken cancel)
    {
        var mine = new TaskCompletionSource<GameMatch?>(TaskCreationOptions.RunContinuationsAsynchronously);
        (PlayerProfile Player, TaskCompletionSource<GameMatch?> Match)? other = null;
        lock (_waiting)
        {
            var waiting = _waiting.Values.Where(w => w.Player.Id != player.Id).ToList();
            if (waiting.Count > 0)
            {
                other = waiting[0];
                _waiting.Remove(other.Value.Player.Id);
            }
            else
            {
                if (_waiting.Remove(player.Id, out var earlier)) earlier.Match.TrySetResult(null);
                _waiting[player.Id] = (player, mine);
            }
        }
        if (other is { } found)
        {
            var game = await games.CreateMatchAsync(found.Player, player, state.InLeague(found.Player, player));
            found.Match.TrySetResult(game);
            await hub.Clients.Groups(found.Player.Id, player.Id).SendAsync("MatchFound", game, CancellationToken.None);
            return game;
        }

        await Task.WhenAny(mine.Task, Task.Delay(_botWait, cancel));
        bool stillWaiting;
        lock (_waiting)
            stillWaiting = _waiting.TryGetValue(player.Id, out var entry) && entry.Match == mine && _waiting.Remove(player.Id);
        // Taken meanwhile: paired with another player, or left (null).
        if (!stillWaiting) return await mine.Task;
        if (cancel.IsCancellationRequested) return null;

        var botGame = await games.CreateMatchAsync(player, NewBot(player));
        await hub.Clients.Group(player.Id).SendAsync("MatchFound", botGame, CancellationToken.None);
        return botGame;
    }

    /// <summary>Takes the player out of the queue; their pending search answers null.</summary>
    public void Leave(string playerId)
    {
        lock (_waiting)
            if (_waiting.Remove(playerId, out var entry)) entry.Match.TrySetResult(null);
    }

    /// <summary>
    /// A bot opponent (IsBot) with a random hero and that hero's faction, at the player's score; kept
    /// with the players, so its profile can be seen like theirs.
    /// </summary>
    private PlayerProfile NewBot(PlayerProfile opponent)
    {
        var heroes = state.Data.Heroes.Values.Where(h => h.IsEnabled).ToList();
        var hero = heroes[Random.Shared.Next(heroes.Count)];
        var bot = state.AddPlayer(new PlayerProfile
        {
            Name = BotNames[Random.Shared.Next(BotNames.Length)], IsBot = true,
            Faction = hero.Faction, HeroType = hero.Id, UnlockedHeroes = [hero.Id], TotalScore = opponent.TotalScore
        });
        bot.HeroLevels[hero.Id] = 1;
        return bot;
    }
}
