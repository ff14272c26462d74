/*
 * Loads and saves a GameMatch by id, asynchronously.
 */
namespace Dratador.AncientDomination.Common;

public interface IGameRepository
{
    Task<GameMatch> GetGameAsync(string id);
    Task SaveGameAsync(GameMatch game);
}
