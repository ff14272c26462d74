/*
 * Wraps one shared SignalR hub connection for matchmaking and game sessions, and turns hub
 * messages into .NET events that the UI subscribes to. Each public operation first goes through
 * ConnectSafeAsync, which builds the connection on first use and starts it if it is disconnected,
 * under a lock. Callers then invoke a hub method only if the connection is actually Connected.
 * Failures are either shown as error toasts or swallowed, depending on the silent flag.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System;
using Dratador.AncientDomination.Common;
using Microsoft.Maui.ApplicationModel;
namespace Dratador.AncientDomination.Services;
public class SignalRClientService : IAsyncDisposable
{
    /// <summary>
    /// Null until the first connect attempt, then reused for the life of the service.
    /// </summary>
    private HubConnection? _connection;
    public event Action<bool>? OnOpponentConnectionStatusChanged;
    public event Action<GameMatch>? OnMatchFound;
    public event Action<GameMatchStateDto>? OnGameStateUpdated;
    public event Action<GameMatch>? OnGameOfficiallyStarted; // Game Start event
    /// <summary>
    /// Set by the join methods before connecting; the opponent-status handler compares incoming
    /// player ids against it.
    /// </summary>
    public string? CurrentPlayerId { get; set; }
    /// <summary>
    /// Single-slot semaphore that serialises connect attempts, so concurrent callers cannot build
    /// two connections or call StartAsync twice.
    /// </summary>
    private readonly SemaphoreSlim _connectionLock = new(1, 1);

    public Task ForceConnectAsync() => ConnectSafeAsync(isSilent: false);

    public Task EnsureConnectedSilentlyAsync() => ConnectSafeAsync(isSilent: true);

    public Task ConnectAsync() => ConnectSafeAsync(isSilent: false);

    /// <summary>
    /// Never throws; any build or start failure is caught, so callers must check _connection.State
    /// afterwards.
    /// </summary>
    private async Task ConnectSafeAsync(bool isSilent)
    {
        await _connectionLock.WaitAsync();
        try
        {
            if (_connection == null)
            {
                // Trims trailing slashes from the base URL so that a base ending in "/" does not
                // produce "//gamehub".
                string hubUrl = MauiProgram.ServerUrl.TrimEnd('/') + "/gamehub";

                // Retries immediately, then after 2, 5 and 10 seconds; once those four attempts
                // fail, SignalR stops reconnecting and the connection closes.
                _connection = new HubConnectionBuilder()
                    .WithUrl(hubUrl)
                    .WithAutomaticReconnect(new[] { TimeSpan.Zero, TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(10) })
                    .Build();

                _connection.Closed += async (error) => { await Task.CompletedTask; };
                _connection.Reconnecting += async (error) => { await Task.CompletedTask; };

                // Handlers are registered once, before the first start, and simply forward
                // payloads to the public events.
                _connection.On<GameMatch>("GameOfficiallyStarted", (game) => OnGameOfficiallyStarted?.Invoke(game));
                _connection.On<GameMatch>("MatchFound", (match) => OnMatchFound?.Invoke(match));
                _connection.On<GameMatchStateDto>("GameStateUpdated", (newState) => OnGameStateUpdated?.Invoke(newState));
                _connection.On<string, bool>("OpponentConnectionChanged", (changedPlayerId, isOnline) =>
                {
                    // Raises the event only for other players' changes; if no player id is set
                    // yet, every notification is dropped.
                    if (!string.IsNullOrEmpty(CurrentPlayerId) && changedPlayerId != CurrentPlayerId)
                    {
                        OnOpponentConnectionStatusChanged?.Invoke(isOnline);
                    }
                });
            }

            // Connecting or Reconnecting states are left alone, so the method can return while the
            // connection is still not usable.
            if (_connection.State == HubConnectionState.Disconnected)
            {
                await _connection.StartAsync();
            }
        }
        catch (Exception ex)
        {
            if (!isSilent)
            {
                // Error toasts are marshalled to the UI thread because the catch may run on a
                // background thread.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                   await ToastService.ShowErrorAsync($"[SignalR] Connect error: {ex.Message}");
                });
            }
        }
        finally
        {
            _connectionLock.Release();
        }
    }

    public async Task JoinGameAsync(string gameId, string playerId)
    {
        try
        {
            CurrentPlayerId = playerId;

            // 🚀 اول چک می‌کنیم که اتصال به سرور برقرار باشه (و در صورت لزوم وصل شه)
            await ConnectSafeAsync(isSilent: false);

            // The state check is required because ConnectSafeAsync swallows its own failures.
            if (_connection?.State == HubConnectionState.Connected)
            {

                await _connection.InvokeAsync("JoinGameGroup", gameId, playerId);
            }
            else
            {
                await ToastService.ShowErrorAsync($"❌ هنوز وصل نشد! وضعیت: {_connection?.State.ToString() ?? "NULL"}");
            }
        }
        catch (Exception ex)
        {
            await ToastService.ShowErrorAsync($@"خطایی رخ داده است
{ex.Message}");
        }
    }
    public async Task JoinMatchmakingAsync(string playerId)
    {
        CurrentPlayerId = playerId;
        // Silent mode shows no toast, and the guard below skips the join quietly if the connection
        // did not come up.
        await EnsureConnectedSilentlyAsync(); // 🚀 سایلنت
        if (_connection is not null && _connection.State == HubConnectionState.Connected)
            await _connection.InvokeAsync("JoinMatchmakingGroup", playerId);
    }

    public async Task LeaveMatchmakingAsync(string playerId)
    {
        try
        {
            if (_connection is not null && _connection.State == Microsoft.AspNetCore.SignalR.Client.HubConnectionState.Connected)
                await _connection.InvokeAsync("LeaveMatchmakingAsync", playerId);
        }
        catch (Exception ex)
        {
           await ToastService.ShowErrorAsync($@"خطایی رخ داده است
{ex.Message}");
        }
    }

    public async Task SendPlayerReadyAsync(string gameId, string playerId)
    {
        await EnsureConnectedSilentlyAsync();
        if (_connection?.State == HubConnectionState.Connected)
            await _connection.InvokeAsync("PlayerReady", gameId, playerId);
    }

    public async ValueTask DisposeAsync()
    {
        if (_connection is not null)
        {
            // Stops the connection before disposing it, then frees the lock.
            await _connection.StopAsync();
            await _connection.DisposeAsync();
        }
        _connectionLock?.Dispose();
    }
}
