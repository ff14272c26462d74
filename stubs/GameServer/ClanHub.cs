// Stands in for the game's server (not in this repository): the /clanhub SignalR hub. It is
// anonymous: a connection is known as a user once it calls JoinClanGroup(clanId, userId), and every
// later call is taken only from that user, in that clan. Calls that do not fit are dropped, since the
// client has no event for a refusal.
using System.Collections.Concurrent;
using Dratador.AncientDomination.Common;
using Microsoft.AspNetCore.SignalR;

namespace GameServer;

/// <summary>Clan chat history, reports, hub presence and pending challenges, kept in memory.</summary>
public class ClanChat(IHubContext<ClanHub> hub)
{
    private readonly ConcurrentDictionary<string, List<ClanMessage>> _messages = new();

    public ConcurrentQueue<ReportedMessage> Reports { get; } = new();

    /// <summary>Hub connections that joined a clan group: connection id to (clan id, user id).</summary>
    public ConcurrentDictionary<string, (string ClanId, string UserId)> Connections { get; } = new();

    /// <summary>Friendly challenges waiting for an answer, as (challenger id, target id).</summary>
    public ConcurrentDictionary<(string, string), DateTime> Challenges { get; } = new();

    /// <summary>When each player last asked the clan for coins.</summary>
    public ConcurrentDictionary<string, DateTime> LastCoinRequest { get; } = new();

    public ClanMessage Add(ClanMessage message)
    {
        message.Id = ClanEndpoints.NewId();
        var list = _messages.GetOrAdd(message.ClanId, _ => []);
        lock (list) list.Add(message);
        return message;
    }

    public ClanMessage? Find(string clanId, string messageId)
    {
        if (!_messages.TryGetValue(clanId, out var list)) return null;
        lock (list) return list.FirstOrDefault(m => m.Id == messageId);
    }

    public bool Remove(string clanId, string messageId, Func<ClanMessage, bool> allowed)
    {
        if (!_messages.TryGetValue(clanId, out var list)) return false;
        lock (list) return list.RemoveAll(m => m.Id == messageId && allowed(m)) > 0;
    }

    /// <summary>Newest first: skip 0 is the latest page.</summary>
    public List<ClanMessage> Page(string clanId, int skip, int take)
    {
        if (!_messages.TryGetValue(clanId, out var list)) return [];
        lock (list) return list.AsEnumerable().Reverse().Skip(skip).Take(take).ToList();
    }

    public List<string> Online(string clanId)
        => Connections.Values.Where(c => c.ClanId == clanId).Select(c => c.UserId).Distinct().ToList();

    public List<string> ConnectionsOf(string clanId, params string[] userIds)
        => Connections.Where(c => c.Value.ClanId == clanId && userIds.Contains(c.Value.UserId)).Select(c => c.Key).ToList();

    /// <summary>A member who left or was removed: off the group, and shown offline to the rest.</summary>
    public void Forget(string clanId, string userId)
    {
        var ids = ConnectionsOf(clanId, userId);
        foreach (var id in ids)
            if (Connections.TryRemove(id, out _))
                _ = hub.Groups.RemoveFromGroupAsync(id, clanId);
        if (ids.Count > 0) _ = hub.Clients.Group(clanId).SendAsync("UserOnlineStatusChanged", userId, false);
    }

    /// <summary>A clan that is gone takes its history with it.</summary>
    public void Drop(string clanId) => _messages.TryRemove(clanId, out _);
}

public class ClanHub(ServerState s, ClanChat chat, IServiceProvider services) : Hub
{
    /// <summary>Coins one donation gives at most (the client's step; ClanMessage counts ten a name).</summary>
    private const int DonationStep = 10;

    public async Task JoinClanGroup(string clanId, string userId)
    {
        if (s.Find(userId)?.ClanId != clanId) return;
        if (chat.Connections.TryGetValue(Context.ConnectionId, out var old) && old.ClanId != clanId)
            await LeaveClanGroup(old.ClanId, old.UserId);
        chat.Connections[Context.ConnectionId] = (clanId, userId);
        await Groups.AddToGroupAsync(Context.ConnectionId, clanId);
        await Clients.Caller.SendAsync("ReceiveOnlineUsers", chat.Online(clanId));
        await Clients.OthersInGroup(clanId).SendAsync("UserOnlineStatusChanged", userId, true);
    }

    public async Task LeaveClanGroup(string clanId, string userId)
    {
        if (!chat.Connections.TryRemove(Context.ConnectionId, out var me)) return;
        await Groups.RemoveFromGroupAsync(Context.ConnectionId, me.ClanId);
        if (!chat.Online(me.ClanId).Contains(me.UserId))
            await Clients.Group(me.ClanId).SendAsync("UserOnlineStatusChanged", me.UserId, false);
    }

    public override Task OnDisconnectedAsync(Exception? exception) => LeaveClanGroup("", "");

    public async Task SendMessage(string clanId, string senderName, string content)
    {
        if (Me(clanId) is not { } p || string.IsNullOrWhiteSpace(content)) return;
        var message = chat.Add(new ClanMessage { ClanId = clanId, SenderId = p.Id, SenderName = p.Name, Type = ClanMessageType.Text, Content = content.Trim() });
        await Clients.Group(clanId).SendAsync("ReceiveClanMessage", message);
    }

    /// <summary>Up to the game data's MaxCoinRequestAmount, once per CoinRequestCooldownSeconds.</summary>
    public async Task RequestCoins(string clanId, string senderId, string senderName, int amount)
    {
        if (Me(clanId) is not { } p || p.Id != senderId || amount < 1 || amount > s.Data.MaxCoinRequestAmount) return;
        lock (ClanEndpoints.Gate)
        {
            var now = DateTime.UtcNow;
            if (chat.LastCoinRequest.TryGetValue(p.Id, out var last) && now - last < TimeSpan.FromSeconds(s.Data.CoinRequestCooldownSeconds)) return;
            chat.LastCoinRequest[p.Id] = now;
        }
        var message = chat.Add(new ClanMessage
        {
            ClanId = clanId, SenderId = p.Id, SenderName = p.Name, Type = ClanMessageType.CoinRequest, RequestedAmount = amount,
            Content = $"{p.Name} درخواست {amount} سکه دارد."
        });
        await Clients.Group(clanId).SendAsync("ReceiveClanMessage", message);
    }

    /// <summary>There is no event of its own for this: BattleCanceled takes any message off the chat.</summary>
    public async Task CancelCoinRequest(string clanId, string messageId, string requesterId)
    {
        if (Me(clanId)?.Id != requesterId) return;
        if (chat.Remove(clanId, messageId, m => m.Type == ClanMessageType.CoinRequest && m.SenderId == requesterId))
            await Clients.Group(clanId).SendAsync("BattleCanceled", messageId);
    }

    /// <summary>Moves the coins from the donor to the requester, never past what is still asked for.</summary>
    public async Task DonateCoins(string clanId, string messageId, string donatorId, string donatorName, string requesterId, int amount)
    {
        if (Me(clanId) is not { } donor || donor.Id != donatorId || donatorId == requesterId || s.Find(requesterId) is not { } requester) return;
        lock (ClanEndpoints.Gate)
        {
            if (chat.Find(clanId, messageId) is not { Type: ClanMessageType.CoinRequest } request || request.SenderId != requesterId) return;
            amount = Math.Min(amount, Math.Min(DonationStep, request.RequestedAmount - request.FulfilledAmount));
            if (amount <= 0) return;
            lock (donor)
            {
                if (donor.Coins < amount) return;
                donor.Coins -= amount;
            }
            lock (requester) requester.Coins += amount;
            request.FulfilledAmount += amount;
            request.Fulfillers.Add(donor.Name);
            if (s.Clans.TryGetValue(clanId, out var clan))
                foreach (var m in clan.Members)
                {
                    if (m.UserId == donor.Id) m.DonationsGiven += amount;
                    if (m.UserId == requester.Id) m.DonationsReceived += amount;
                }
        }
        s.Progress(donor, MissionActionType.DonateToAlliance);
        await Clients.Group(clanId).SendAsync("CoinDonated", messageId, donor.Name, amount);
    }

    public async Task RequestBattle(string clanId, string senderId, string senderName)
    {
        if (Me(clanId) is not { } p || p.Id != senderId) return;
        var message = chat.Add(new ClanMessage
        {
            ClanId = clanId, SenderId = p.Id, SenderName = p.Name, Type = ClanMessageType.BattleRequest, Content = $"{p.Name} هماورد می‌طلبد!"
        });
        await Clients.Group(clanId).SendAsync("ReceiveClanMessage", message);
    }

    public async Task CancelBattle(string clanId, string messageId, string requesterId)
    {
        if (Me(clanId)?.Id != requesterId) return;
        bool removed;
        lock (ClanEndpoints.Gate)
            removed = chat.Remove(clanId, messageId, m => m.Type == ClanMessageType.BattleRequest && m.SenderId == requesterId && !m.IsBattleAccepted);
        if (removed) await Clients.Group(clanId).SendAsync("BattleCanceled", messageId);
    }

    /// <summary>The first member to accept gets the match against the one who asked.</summary>
    public async Task AcceptBattle(string clanId, string messageId, string challengerId, string responderId)
    {
        if (Me(clanId)?.Id != responderId || responderId == challengerId) return;
        lock (ClanEndpoints.Gate)
        {
            if (chat.Find(clanId, messageId) is not { Type: ClanMessageType.BattleRequest, IsBattleAccepted: false } request || request.SenderId != challengerId) return;
            request.IsBattleAccepted = true;
        }
        var matchId = await CreateMatchAsync(challengerId, responderId);
        await Clients.Group(clanId).SendAsync("BattleAccepted", messageId, matchId, challengerId, responderId);
    }

    /// <summary>A friendly challenge to a clan mate who is online.</summary>
    public async Task SendChallenge(string targetUserId, string challengerName, string challengerId)
    {
        if (!chat.Connections.TryGetValue(Context.ConnectionId, out var me) || Me(me.ClanId) is not { } p || p.Id != challengerId || targetUserId == challengerId) return;
        var targets = chat.ConnectionsOf(me.ClanId, targetUserId);
        if (targets.Count == 0) return;
        chat.Challenges[(challengerId, targetUserId)] = DateTime.UtcNow;
        await Clients.Clients(targets).SendAsync("ReceiveChallenge", challengerId, p.Name);
    }

    /// <summary>Both players hear the answer, with the match id when it was accepted.</summary>
    public async Task RespondChallenge(string challengerId, string responderId, bool accepted)
    {
        if (!chat.Connections.TryGetValue(Context.ConnectionId, out var me) || me.UserId != responderId
            || !chat.Challenges.TryRemove((challengerId, responderId), out _)) return;
        var matchId = accepted ? await CreateMatchAsync(challengerId, responderId) : null;
        await Clients.Clients(chat.ConnectionsOf(me.ClanId, challengerId, responderId)).SendAsync("ChallengeResponse", responderId, accepted, matchId);
    }

    public Task ReportMessage(string clanId, string messageId, string reporterId, string reporterName)
    {
        if (Me(clanId) is { } p && p.Id == reporterId && chat.Find(clanId, messageId) is { } m && s.Clans.TryGetValue(clanId, out var clan))
            chat.Reports.Enqueue(new ReportedMessage
            {
                Id = ClanEndpoints.NewId(), MessageId = m.Id!, Content = m.Content, ClanId = clanId, ClanName = clan.Name,
                SenderId = m.SenderId, SenderName = m.SenderName, ReporterId = p.Id, ReporterName = p.Name
            });
        return Task.CompletedTask;
    }

    /// <summary>The user of this connection, when it joined this clan's group and is still a member.</summary>
    private PlayerProfile? Me(string clanId)
        => chat.Connections.TryGetValue(Context.ConnectionId, out var me) && me.ClanId == clanId
            && s.Find(me.UserId) is { } p && p.ClanId == clanId ? p : null;

    /// <summary>
    /// A friendly match between two clan mates through the game service; no match id while no
    /// game service is registered.
    /// </summary>
    private async Task<string?> CreateMatchAsync(string player1Id, string player2Id)
    {
        if (services.GetService<IGameService>() is not { } games || s.Find(player1Id) is not { } p1 || s.Find(player2Id) is not { } p2) return null;
        var match = await games.CreateMatchAsync(ServerState.PublicView(p1), ServerState.PublicView(p2));
        match.IsFriendly = true;
        if (services.GetService<IGameRepository>() is { } repository) await repository.SaveGameAsync(match);
        return match.Id;
    }
}
