/*
 * Runs the splash-screen startup sequence and then moves to the main menu. A single loop runs the
 * steps in order: network check, version/maintenance check, game-data sync, resource download,
 * sign-in, progression levels and ad setup. Each step pushes a status message and a progress value
 * to the screen. Network failures and thrown exceptions share one retry counter; after the limit
 * the loop stops and the retry button appears. The `_isChecking` flag keeps two loops from running
 * at once, and the button and timer handlers clear or restart it.
 */
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Common.Data;

namespace Dratador.AncientDomination.Pages;

public partial class SplashPage : ContentPage
{
    /// <summary>
    /// Services passed in by the constructor; the loop uses these to talk to the server, store the
    /// session and fetch resources.
    /// </summary>
    private readonly GameApiClient gameApiClient;
    private readonly GameState gameState;
    private readonly ResourceManagerService resourceManagerService;

    /// <summary>
    /// Re-entry guard for StartInitializationLoopAsync. It is set while a loop runs and cleared
    /// when the loop ends, gives up or blocks on maintenance or a forced update.
    /// </summary>
    private bool _isChecking = false;
    /// <summary>
    /// Counts failed attempts within one run of the loop; it is reset only when a new loop starts.
    /// </summary>
    private int _retryCount = 0;
    private const int MaxRetries = 3;
    /// <summary>
    /// Download address from the last status reply that reported a newer version; it stays empty
    /// otherwise.
    /// </summary>
    private string _updateUrl = string.Empty;
    /// <summary>
    /// The single active maintenance countdown or poll timer; it is replaced each time maintenance
    /// mode is shown.
    /// </summary>
    private IDispatcherTimer? _maintenanceTimer;

    public SplashPage(GameApiClient gameApiClient, GameState gameState, ResourceManagerService resourceManagerService)
    {
        InitializeComponent();
        this.gameApiClient = gameApiClient;
        this.gameState = gameState;
        this.resourceManagerService = resourceManagerService;
    }

    /// <summary>
    /// async void because it is a lifecycle override. The version label and random tip are set
    /// before the loop is awaited, so they appear even while startup is still in progress.
    /// </summary>
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        
        VersionLabel.Text = "v" + AppInfo.Current.VersionString;

        var tips = GameTips.AllTips;
        if (tips.Count > 0)
        {
            var random = new Random();
            TipLabel.Text = tips[random.Next(tips.Count)];
        }

        await StartInitializationLoopAsync();
    }

    private async Task StartInitializationLoopAsync()
    {
        // OnAppearing can fire again, for example when returning to the page, so a second call
        // exits while a loop is still active.
        if (_isChecking) return;
        _isChecking = true;
        _retryCount = 0;

        bool isReadyToStart = false;
        // Each pass repeats every step from the start. It exits by setting isReadyToStart or by
        // returning when a step blocks or retries run out.
        while (!isReadyToStart)
        {
            SetUIState(isLoading: true, message: "در حال بررسی اتصال...", showRetry: false, showUpdate: false);
            try
            {
                if (!await CheckNetworkConnectionAsync()) 
                {
                    // A lost connection uses a retry slot and waits, then continue restarts the
                    // pass from the network check.
                    if (!await HandleRetryAsync("دسترسی به اینترنت قطع است.")) return;
                    continue;
                }

                // False means maintenance or a forced update; that step has already set the screen
                // and the flag, so the loop just returns.
                if (!await CheckVersionAndUpdateAsync()) return;
                await SyncGameDataAsync();
                await DownloadDynamicResourcesAsync();

                // False means the saved token was rejected and removed. The pass restarts without
                // using a retry, and the next pass finds no token and creates a guest account.
                if (!await AuthenticateUserAsync())
                {
                    continue;
                }
                await LoadProgressionLevelsAsync();
                await InitAdsAsync();
                await Task.Delay(500);
                await UpdateProgress(1.0, "آماده نبرد!");
                await Task.Delay(300);
                
                isReadyToStart = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine($"Error: {ex.Message}");
                if (!await HandleRetryAsync("ارتباط با سرور برقرار نشد.")) return;
            }
        }

        _isChecking = false;
        // Navigation is queued on the main thread only after the guard is cleared and all steps
        // have passed.
        MainThread.BeginInvokeOnMainThread(async () => await NavigationHelper.GoToAsync<MainMenuPage>(gameApiClient, gameState));
    }

    /// <summary>
    /// Returns true after showing the attempt count and waiting 4 seconds. With MaxRetries 3,
    /// failures 1 to 3 each wait and retry. The fourth failure shows the retry and support buttons,
    /// clears the guard and returns false.
    /// </summary>
    private async Task<bool> HandleRetryAsync(string errorMessage)
    {
        _retryCount++;
        if (_retryCount <= MaxRetries)
        {
            SetUIState(isLoading: true, message: $"{errorMessage} (تلاش مجدد: {_retryCount}/{MaxRetries})", showRetry: false, showUpdate: false);
            await Task.Delay(4000);
            return true;
        }
        else
        {
            SetUIState(isLoading: false, message: $"{errorMessage}\nلطفاً اتصال خود را بررسی کنید.", showRetry: true, showUpdate: false);
            _isChecking = false;
            return false;
        }
    }

    private async Task InitAdsAsync()
    {
        await UpdateProgress(0.9, "در حال پیکربندی تبلیغات...");
        try
        {
            // Uses the current activity if there is one, and the application context otherwise.
            // Errors from the ad SDK are only logged, so ad setup never blocks startup.
            var context = Platform.CurrentActivity ?? Platform.AppContext;
            Com.Miralia.Sdk.Miralia.AddGlobalListener(new GlobalMiraliaListener());
            Com.Miralia.Sdk.Miralia.PrepareRewardedAd(context, "YOUR_MIRALIA_PLACEMENT_ID");
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine($"Ad Init Error: {ex.Message}");
        }
    }

    private async Task<bool> CheckNetworkConnectionAsync()
    {
        await UpdateProgress(0.1, "در حال بررسی اتصال...");
        var current = Connectivity.Current.NetworkAccess;
        // Constrained internet counts as connected; every other access level fails the check.
        if (current != NetworkAccess.Internet && current != NetworkAccess.ConstrainedInternet) return false;
        return true;
    }

    private async Task<bool> CheckVersionAndUpdateAsync()
    {
        await UpdateProgress(0.2, "در حال بررسی نسخه بازی...");
        string localVersion = AppInfo.Current.VersionString;
        // Version parsing throws if the string is malformed; the exception reaches the loop's
        // catch and uses a retry.
        Version currentVersion = new Version(localVersion);

        AppStatusResponse? status = await gameApiClient.CheckAppStatusAsync();
        if (status is not null && status.IsSuccess)
        {
            // Maintenance takes priority over the version comparison.
            if (status.IsMaintenanceMode)
            {
                ShowMaintenanceMode(status.MaintenanceEstimatedEndTime);
                return false;
            }

            Version serverVersion = new Version(status.LatestVersion);
            // A newer but optional version only stores the download address and startup continues.
            // Only ForceUpdate stops it, showing the update button.
            if (serverVersion > currentVersion)
            {
                _updateUrl = status.DownloadUrl;
                if (status.ForceUpdate)
                {
                    SetUIState(isLoading: false, message: "برای استفاده بهینه از بازی، بروزرسانی الزامی هست.", showRetry: false, showUpdate: true);
                    _isChecking = false;
                    return false;
                }
            }
            return true;
        }
        else
        {
            // A null or unsuccessful status reply is thrown so that the loop's retry path handles
            // it.
            throw new Exception("Server communication failed.");
        }
    }

    /// <summary>
    /// Everything runs on the main thread, including clearing the guard. Any earlier timer is
    /// stopped first so that only one countdown or poll is active.
    /// </summary>
    private void ShowMaintenanceMode(DateTime? estimatedEndTime)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            MaintenanceOverlay.IsVisible = true;
            MaintenanceRetryButton.IsVisible = false;
            _isChecking = false;

            if (_maintenanceTimer != null)
            {
                _maintenanceTimer.Stop();
                _maintenanceTimer.Tick -= MaintenanceTimer_Tick;
            }

            // With a future end time, a 1-second countdown runs until zero and then restarts
            // startup. Without one, or if the time has already passed, startup is retried after a
            // single 5-minute wait.
            if (estimatedEndTime.HasValue && estimatedEndTime.Value > DateTime.UtcNow)
            {
                MaintenanceTimerLabel.IsVisible = true;
                MaintenanceMessageLabel.Text = $"در حال بهبود زیرساخت‌های بازی هستیم، لطفاً تا پایان زمان اعلام شده منتظر بمانید.";

                _maintenanceTimer = Application.Current!.Dispatcher.CreateTimer();
                _maintenanceTimer.Interval = TimeSpan.FromSeconds(1);
                _maintenanceTimer.Tick += (s, e) =>
                {
                    var remaining = estimatedEndTime.Value - DateTime.UtcNow;
                    if (remaining.TotalSeconds <= 0)
                    {
                        _maintenanceTimer.Stop();
                        MaintenanceTimerLabel.Text = "00:00:00";
                        OnMaintenanceTimerFinished();
                    }
                    else
                    {
                        // TotalHours is truncated rather than using Hours, so 26 h 5 m 3 s left
                        // shows as 26:05:03 instead of wrapping at a day.
                        MaintenanceTimerLabel.Text = $"{(int)remaining.TotalHours:D2}:{remaining.Minutes:D2}:{remaining.Seconds:D2}";
                    }
                };
                _maintenanceTimer.Start();
            }
            else
            {
                MaintenanceTimerLabel.IsVisible = false;
                MaintenanceMessageLabel.Text = "ما در حال بهبود زیرساخت‌های بازی هستیم. لطفاً منتظر بمانید. (بررسی خودکار هر ۵ دقیقه)";

                _maintenanceTimer = Application.Current!.Dispatcher.CreateTimer();
                _maintenanceTimer.Interval = TimeSpan.FromMinutes(5);
                _maintenanceTimer.Tick += (s, e) =>
                {
                    _maintenanceTimer.Stop();
                    OnMaintenanceTimerFinished();
                };
                _maintenanceTimer.Start();
            }
        });
    }

    private void MaintenanceTimer_Tick(object? sender, EventArgs e) { }

    /// <summary>
    /// Hides the overlay and starts a new loop; the guard was already cleared when maintenance was
    /// shown.
    /// </summary>
    private async void OnMaintenanceTimerFinished()
    {
        MainThread.BeginInvokeOnMainThread(() => MaintenanceOverlay.IsVisible = false);
        await StartInitializationLoopAsync();
    }

    private async Task SyncGameDataAsync()
    {
        await UpdateProgress(0.25, "در حال دریافت اطلاعات پایه بازی...");
        var gameData = await gameApiClient.SyncGameDataAsync();
        if (gameData is not null) GameDataRegistry.Load(gameData);
        else throw new Exception("دریافت اطلاعات بازی با خطا مواجه شد.");
    }

    private async Task DownloadDynamicResourcesAsync()
    {
        // Maps the service's own progress onto the 0.2 to 0.4 band of the bar; for example, a
        // reported 0.5 becomes 0.2 + 0.1 = 0.3.
        await resourceManagerService.SynchronizeResourcesAsync(async (progress, message) =>
        {
            await UpdateProgress(0.2 + (progress * 0.2), message);
        });
    }

    private async Task<bool> AuthenticateUserAsync()
    {
        await UpdateProgress(0.4, "در حال شناسایی فرمانده...");
        // A missing or blank saved token leads to guest-account creation; any other token is
        // checked against the server.
        string savedToken = Preferences.Default.Get("user_token", string.Empty);
        
        if (string.IsNullOrWhiteSpace(savedToken))
        {
            await UpdateProgress(0.5, "در حال ساخت حساب مهمان...");
            var newPlayer = await gameApiClient.GuestLoginAsync();
            if (newPlayer is not null && !string.IsNullOrWhiteSpace(newPlayer.Token))
            {
                // The new token is saved for later launches and also placed in the shared game
                // state for this session.
                Preferences.Default.Set("user_token", newPlayer.Token);
                gameState.Token = newPlayer.Token;
                gameState.CurrentPlayer = newPlayer.Profile;
            }
            else throw new Exception("Guest login failed.");
            return true; 
        }
        else
        {
            await UpdateProgress(0.5, "در حال بازیابی حساب...");
            var profile = await gameApiClient.GetMyProfileAsync(savedToken);
            if (profile is not null)
            {
                gameState.Token = savedToken;
                gameState.CurrentPlayer = profile;
                return true;
            }
            else
            {
                // An unknown or expired token is deleted so that the next pass falls back to a
                // guest login.
                Preferences.Default.Remove("user_token");
                return false;
            }
        }
    }

    private async Task LoadProgressionLevelsAsync()
    {
        await UpdateProgress(0.85, "در حال بارگذاری مسیر پیشرفت...");
        var levels = await gameApiClient.GetProgressionLevelsAsync();
        // A null result leaves any levels already cached in the game state in place.
        if (levels is not null) gameState.CachedProgressionLevels = levels;
    }

    private async Task UpdateProgress(double progress, string message)
    {
        // Awaits the bar animation (250 ms) on the main thread, so each step waits until its
        // progress is shown. The label shows a percentage, for example 0.85 gives 85%.
        await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            StatusLabel.Text = $"{message} ({Math.Round(progress * 100)}%)";
            await InitProgressBar.ProgressTo(progress, 250, Easing.CubicOut);
        });
    }

    private void SetUIState(bool isLoading, string message, bool showRetry = false, bool showUpdate = false)
    {
        // The progress bar is shown only while loading. The spinner and support button appear only
        // when a retry or update button is shown outside of loading.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            LoadingSpinner.IsVisible = !isLoading && (showRetry || showUpdate);
            StatusLabel.Text = message;
            RetryButton.IsVisible = showRetry;
            UpdateButton.IsVisible = showUpdate;
            SupportButton.IsVisible = showRetry || showUpdate;
            InitProgressBar.IsVisible = isLoading;
        });
    }

    private async void OnRetryClicked(object sender, EventArgs e)
    {
        // Clears the guard before restarting, because a manual retry comes after the loop has
        // already given up.
        _isChecking = false;
        await StartInitializationLoopAsync();
    }

    private async void OnUpdateClicked(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(_updateUrl)) await Launcher.OpenAsync(_updateUrl);
    }

    private async void OnMaintenanceRetryClicked(object sender, EventArgs e)
    {
        // Stops any pending countdown or poll so that it cannot start a second loop after this
        // manual retry.
        if (_maintenanceTimer != null) _maintenanceTimer.Stop();
        MaintenanceOverlay.IsVisible = false;
        await StartInitializationLoopAsync();
    }

    private async void OnSupportClicked(object sender, EventArgs e)
    {
        await Launcher.OpenAsync("https://web.bale.ai/chat?uid=1000000001");
    }

    /// <summary>
    /// Returning true consumes the back press, so the splash page cannot be dismissed during
    /// startup.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        return true;
    }
}
