// Stands in for the game's server (not in this repository): 003's IGameRepository, matches kept in memory.
using System.Collections.Concurrent;
using Dratador.AncientDomination.Common;

namespace GameServer;

public class GameRepository : IGameRepository
{
    private readonly ConcurrentDictionary<string, GameMatch> _games = new();

    /// <summary>The stored match itself (changes to it are the match's changes); null when there is none.</summary>
    public Task<GameMatch> GetGameAsync(string id) => Task.FromResult(_games.GetValueOrDefault(id)!);

    public Task SaveGameAsync(GameMatch game)
    {
        _games[game.Id!] = game;
        return Task.CompletedTask;
    }

    /// <summary>The matches still being played (for the turn timer).</summary>
    public IEnumerable<GameMatch> InProgress => _games.Values.Where(g => g.Status == GameStatus.InProgress);
}
