// Stands in for the game's server (not in this repository): the /gamehub SignalR hub. Anonymous; the
// client names itself in each call. Groups: one per player id (matchmaking) and one per match id.
using Microsoft.AspNetCore.SignalR;

namespace GameServer;

public class GameHub(GameService games, Matchmaker matchmaker) : Hub
{
    public Task JoinMatchmakingGroup(string playerId) => Groups.AddToGroupAsync(Context.ConnectionId, playerId);

    public async Task LeaveMatchmakingAsync(string playerId)
    {
        matchmaker.Leave(playerId);
        await Groups.RemoveFromGroupAsync(Context.ConnectionId, playerId);
    }

    /// <summary>Joins the match's group (also on resume) and tells the opponent this player is back.</summary>
    public async Task JoinGameGroup(string gameId, string playerId)
    {
        Context.Items["game"] = (gameId, playerId);
        await Groups.AddToGroupAsync(Context.ConnectionId, gameId);
        await Clients.OthersInGroup(gameId).SendAsync("OpponentConnectionChanged", playerId, true);
    }

    public Task PlayerReady(string gameId, string playerId) => games.SetPlayerReadyAsync(gameId, playerId);

    public override async Task OnDisconnectedAsync(Exception? exception)
    {
        if (Context.Items.TryGetValue("game", out var item) && item is (string gameId, string playerId))
            await Clients.Group(gameId).SendAsync("OpponentConnectionChanged", playerId, false);
        await base.OnDisconnectedAsync(exception);
    }
}
