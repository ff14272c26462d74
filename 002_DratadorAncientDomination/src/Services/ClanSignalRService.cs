/*
 * Keeps one shared SignalR hub connection for clan chat, resource and coin requests, clan battles
 * and one-to-one challenges. ConnectSafeAsync builds the connection on first use under a
 * semaphore, maps each server push to a matching C# event, and starts the connection when it is
 * Disconnected. Every outbound method calls it first, then invokes the hub method only if the
 * state is Connected; otherwise it returns without sending or reporting anything. The last joined
 * clan and user are remembered so that the Reconnected handler can rejoin the group.
 */
using Dratador.AncientDomination.Common;
using Microsoft.AspNetCore.SignalR.Client;

namespace Dratador.AncientDomination.Services;

/// <summary>
/// Owns the hub connection and the semaphore, and DisposeAsync stops and releases both, so
/// ConnectSafeAsync must not be called after disposal because WaitAsync on a disposed SemaphoreSlim
/// throws.
/// </summary>
public class ClanSignalRService : IAsyncDisposable
{
    /// <summary>
    /// With a count of one, concurrent callers cannot build two connections or call StartAsync
    /// twice; a second caller waits, then finds the connection already built and no longer
    /// Disconnected.
    /// </summary>
    private readonly SemaphoreSlim _connectionLock = new(1, 1);
    /// <summary>
    /// Holds null until the first ConnectSafeAsync, and the null checks in this class depend on
    /// that starting value.
    /// </summary>
    private HubConnection _connection = null!;
    // The clan group joined last, joined again after an automatic reconnect.
    private string? _clanId;
    /// <summary>
    /// Sent with the rejoin, and set together with _clanId only after a successful JoinClanGroup
    /// call.
    /// </summary>
    private string? _userId;

    // Events exposed to other components
    public event Action<ClanMessage>? OnMessageReceived;
    /// <summary>
    /// Each event is raised from its hub handler with the server's arguments in the same order;
    /// with no subscribers the push is dropped.
    /// </summary>
    public event Action<string, bool>? OnUserOnlineStatusChanged;
    public event Action<List<string>>? OnReceiveOnlineUsers;
    public event Action<string, string>? OnReceiveChallenge;
    public event Action<string, bool, string>? OnChallengeResponse;
    public event Action<string, string, int>? OnCoinDonated;
    public event Action<string, string, string, string>? OnBattleAccepted;
    public event Action<string>? OnBattleCanceled;

    // Safe initialization with locking
    public async Task ConnectSafeAsync()
    {
        // The lock is held across both the build and StartAsync, so a second call waits for a
        // start already in progress before it checks the state.
        await _connectionLock.WaitAsync();
        try
        {
            // The builder and handlers are set up only once; later calls reuse the same object and
            // at most restart it.
            if (_connection == null)
            {
                // 🌟 This URL is fetched from the single source of truth entirely.
                string hubUrl = $"{MauiProgram.ServerUrl.TrimEnd('/')}/clanhub";

                // Once automatic reconnect gives up, the connection is Disconnected, and the next
                // call here starts it again through the state check below.
                _connection = new HubConnectionBuilder()
                    .WithUrl(hubUrl)
                    .WithAutomaticReconnect()
                    .Build();

                // A reconnected hub has a new connection id, which is in no server group yet.
                _connection.Reconnected += async (connectionId) =>
                {
                    // The fields are read without the lock, so if LeaveClanGroupAsync has cleared
                    // _clanId, no rejoin happens; after joining clan "c1", a reconnect sends
                    // JoinClanGroup("c1", userId).
                    if (_clanId != null)
                        await _connection.InvokeAsync("JoinClanGroup", _clanId, _userId);
                };

                // Subscribe to server messages once
                _connection.On<ClanMessage>("ReceiveClanMessage", (message) =>
                {
                    OnMessageReceived?.Invoke(message);
                });

                _connection.On<string, bool>("UserOnlineStatusChanged", (userId, isOnline) =>
                {
                    OnUserOnlineStatusChanged?.Invoke(userId, isOnline);
                });

                _connection.On<List<string>>("ReceiveOnlineUsers", (userIds) =>
                {
                    OnReceiveOnlineUsers?.Invoke(userIds);
                });

                _connection.On<string, string>("ReceiveChallenge", (challengerId, challengerName) =>
                {
                    OnReceiveChallenge?.Invoke(challengerId, challengerName);
                });

                _connection.On<string, bool, string>("ChallengeResponse", (responderId, accepted, matchId) =>
                {
                    OnChallengeResponse?.Invoke(responderId, accepted, matchId);
                });

                _connection.On<string, string, int>("CoinDonated", (messageId, donatorName, amount) =>
                {
                    OnCoinDonated?.Invoke(messageId, donatorName, amount);
                });

                _connection.On<string, string, string, string>("BattleAccepted", (messageId, matchId, challengerId, responderId) =>
                {
                    OnBattleAccepted?.Invoke(messageId, matchId, challengerId, responderId);
                });

                _connection.On<string>("BattleCanceled", (messageId) =>
                {
                    OnBattleCanceled?.Invoke(messageId);
                });
            }

            // Start the connection only if it isn't connected already
            if (_connection.State == HubConnectionState.Disconnected)
            {
                // Connecting and Reconnecting states skip StartAsync, so this can return while the
                // connection is still not Connected, and the caller's state check then skips its
                // invoke.
                await _connection.StartAsync();
            }
        }
        finally
        {
            // Releasing in finally means a StartAsync exception reaches the caller without leaving
            // the lock held.
            _connectionLock.Release();
        }
    }

    public async Task JoinClanGroupAsync(string clanId, string userId)
    {
        await ConnectSafeAsync();

        // If the connection is not Connected, the join is skipped and the remembered clan stays
        // unchanged.
        if (_connection?.State == HubConnectionState.Connected)
        {
            // The fields are set only after the invoke completes without throwing, so a failed
            // join keeps the previous clan for rejoin.
            await _connection.InvokeAsync("JoinClanGroup", clanId, userId);
            (_clanId, _userId) = (clanId, userId);
        }
    }

    public async Task LeaveClanGroupAsync(string clanId, string userId)
    {
        // Cleared before the state check, so even while disconnected the Reconnected handler will
        // not rejoin; this method never calls ConnectSafeAsync, so it never opens a connection.
        _clanId = null;
        if (_connection?.State == HubConnectionState.Connected)
        {
            await _connection.InvokeAsync("LeaveClanGroup", clanId, userId);
        }
    }

    public async Task SendMessageAsync(string clanId, string senderName, string content)
    {
        await ConnectSafeAsync();

        if (_connection?.State == HubConnectionState.Connected)
        {
            // Send directly to the SignalR Hub
            await _connection.InvokeAsync("SendMessage", clanId, senderName, content);
        }
    }

    public async Task RequestDonationAsync(string clanId, string senderName, string resourceType)
    {
        await ConnectSafeAsync();

        if (_connection?.State == HubConnectionState.Connected)
        {
            // Notify others in the clan that this user needs resources
            await _connection.InvokeAsync("RequestDonation", clanId, senderName, resourceType);
        }
    }

    public async Task RequestCoinsAsync(string clanId, string senderId, string senderName, int amount)
    {
        // Same pattern as the other senders: connect if needed, then send only when Connected.
        await ConnectSafeAsync();

        if (_connection?.State == HubConnectionState.Connected)
        {
            // Broadcast the coin request to the clan via SignalR
            await _connection.InvokeAsync("RequestCoins", clanId, senderId, senderName, amount);
        }
    }

    public async Task CancelCoinRequestAsync(string clanId, string messageId, string requesterId)
    {
        await ConnectSafeAsync();

        if (_connection?.State == HubConnectionState.Connected)
        {
            // Broadcast the cancel request to the clan
            await _connection.InvokeAsync("CancelCoinRequest", clanId, messageId, requesterId);
        }
    }

    /// <summary>
    /// The server is expected to answer clan members with the CoinDonated push, which carries this
    /// messageId.
    /// </summary>
    public async Task DonateCoinsAsync(string clanId, string messageId, string donatorId, string donatorName, string requesterId, int amount)
    {
        await ConnectSafeAsync();

        if (_connection?.State == HubConnectionState.Connected)
        {
            await _connection.InvokeAsync("DonateCoins", clanId, messageId, donatorId, donatorName, requesterId, amount);
        }
    }

    /// <summary>
    /// The battle methods form a flow by messageId, and the server reports results through the
    /// BattleAccepted and BattleCanceled pushes.
    /// </summary>
    public async Task RequestBattleAsync(string clanId, string senderId, string senderName)
    {
        await ConnectSafeAsync();
        if (_connection?.State == HubConnectionState.Connected)
            await _connection.InvokeAsync("RequestBattle", clanId, senderId, senderName);
    }

    public async Task CancelBattleAsync(string clanId, string messageId, string requesterId)
    {
        await ConnectSafeAsync();
        if (_connection?.State == HubConnectionState.Connected)
            await _connection.InvokeAsync("CancelBattle", clanId, messageId, requesterId);
    }

    public async Task AcceptBattleAsync(string clanId, string messageId, string challengerId, string responderId)
    {
        await ConnectSafeAsync();
        if (_connection?.State == HubConnectionState.Connected)
            await _connection.InvokeAsync("AcceptBattle", clanId, messageId, challengerId, responderId);
    }

    /// <summary>
    /// This targets a single user rather than the clan group, and the reply arrives through the
    /// ChallengeResponse push after RespondChallengeAsync.
    /// </summary>
    public async Task SendChallengeAsync(string targetUserId, string challengerName, string challengerId)
    {
        await ConnectSafeAsync();

        if (_connection?.State == HubConnectionState.Connected)
        {
            await _connection.InvokeAsync("SendChallenge", targetUserId, challengerName, challengerId);
        }
    }

    public async Task RespondChallengeAsync(string challengerId, string responderId, bool accepted)
    {
        await ConnectSafeAsync();

        if (_connection?.State == HubConnectionState.Connected)
        {
            await _connection.InvokeAsync("RespondChallenge", challengerId, responderId, accepted);
        }
    }

    public async Task ReportMessageAsync(string clanId, string messageId, string reporterId, string reporterName)
    {
        await ConnectSafeAsync();

        if (_connection?.State == HubConnectionState.Connected)
        {
            // Sends the report to the server
            await _connection.InvokeAsync("ReportMessage", clanId, messageId, reporterId, reporterName);
        }
    }

    public async ValueTask DisposeAsync()
    {
        // The connection is stopped before it is disposed, and the null check covers disposal when
        // ConnectSafeAsync never ran.
        if (_connection != null)
        {
            await _connection.StopAsync();
            await _connection.DisposeAsync();
        }
        _connectionLock?.Dispose();
    }
}
