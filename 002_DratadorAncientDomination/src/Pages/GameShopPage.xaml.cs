/*
 * Runs the game shop screen, which switches between five sections (chests, gems, coins, daily,
 * VIP) and handles gem purchases, store purchases checked by the server, daily free claims and
 * rewarded-ad claims. The page builds its own GameShopViewModel from the app's services and pushes
 * balance changes into the HUD. A one-second dispatcher timer redraws the daily chest and gem
 * buttons from the player's claim times in GameState. Ad flow state lives in fields shared by the
 * click handlers, the global ad-listener callbacks (subscribed in OnAppearing and removed in
 * OnDisappearing) and a 15-second load timeout.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.ViewModels;
using Com.Miralia.Sdk;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading;
using System.Threading.Tasks;
using Dratador.AncientDomination;

namespace Dratador.AncientDomination.Pages;

public partial class GameShopPage : ContentPage, IQueryAttributable
{
    /// <summary>
    /// Created in OnAppearing and stopped and cleared in OnDisappearing, so at most one ticking
    /// timer exists while the page is visible.
    /// </summary>
    IDispatcherTimer? _timer;
    /// <summary>
    /// Section requested through the constructor, applied once on the next appearance and then
    /// cleared.
    /// </summary>
    string? _initialSection;

    private GameShopViewModel? ViewModel => BindingContext as GameShopViewModel;
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Only a string value under the "section" key is used; a missing key or a value of another
        // type leaves the current section unchanged.
        if (query.TryGetValue("section", out var sec))
        {
            if (sec is string s) ActivateSection(s);
        }
    }
    public GameShopPage(string section) : this()
    {
        // Kept rather than applied here, so OnAppearing can apply it once and later returns to the
        // page keep whatever section the user last picked.
        _initialSection = section;
    }
    public GameShopPage()
    {
        InitializeComponent();
        
        // Initialize ViewModel manually
        var apiClient = Application.Current!.MainPage!.Handler!.MauiContext!.Services.GetService<GameApiClient>();
        // Services come from the current main page's handler context, so the page must be built
        // after the main page has a handler.
        var gameState = Application.Current!.MainPage!.Handler!.MauiContext!.Services.GetService<GameState>();
        
        var vm = new GameShopViewModel(apiClient!, gameState!);
        // Gives the view model a way to jump to the gem section; the switch is posted to the main
        // thread because it changes visual elements.
        vm.ScrollToGemsSection = () =>
        {
            MainThread.BeginInvokeOnMainThread(() => ActivateSection("Gem"));
        };
        BindingContext = vm;
        // The HUD is the page's currency bar: it shows the balances RefreshCurrencyBar sets.
        vm.PropertyChanged += (s, e) => { if (e.PropertyName is nameof(vm.CurrentCoins) or nameof(vm.CurrentGems)) TopHud.UpdateUI(); };
    }
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // if navigated with section param, activate that section directly
        if (!string.IsNullOrEmpty(_initialSection))
        {
            // Cleared right after use, so the same section is not forced again when the page
            // reappears after another page is closed.
            ActivateSection(_initialSection);
            _initialSection = null;
        }
        // از Dispatcher استفاده می‌کنیم تا با MAUI 10 سازگار باشد
        _timer = Application.Current!.Dispatcher.CreateTimer();
        // A one-second tick keeps the mm:ss cooldown text on the ad buttons counting down.
        _timer.Interval = TimeSpan.FromSeconds(1);
        // Ticks are skipped while an ad is loading, so the loading text set by SetAdButtonsState
        // is not overwritten by the timer.
        _timer.Tick += (s, e) => { if (!_isAdLoading) UpdateDailyTimers(); };
        _timer.Start();
        // Runs once at once so the buttons are correct before the first tick.
        UpdateDailyTimers();
        // Subscribe to the global event
        Helpers.GlobalMiraliaListener.OnAdLoaded += GlobalMiraliaListener_OnAdLoaded;
        Helpers.GlobalMiraliaListener.OnAdError += GlobalMiraliaListener_OnAdError;
        Helpers.GlobalMiraliaListener.OnAdClosedWithReward += GlobalMiraliaListener_OnAdClosedWithReward;
        // The catalog must finish loading before the currency bar is refreshed.
        await ViewModel?.LoadCatalogAsync();
        ViewModel?.RefreshCurrencyBar();
    }
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Stopped and dropped so a hidden page does not keep redrawing; OnAppearing creates a
        // fresh timer.
        if (_timer != null) { _timer.Stop(); _timer = null; }
        // Unsubscribe from the global event to prevent memory leaks
        Helpers.GlobalMiraliaListener.OnAdLoaded -= GlobalMiraliaListener_OnAdLoaded;
        Helpers.GlobalMiraliaListener.OnAdError -= GlobalMiraliaListener_OnAdError;
        Helpers.GlobalMiraliaListener.OnAdClosedWithReward -= GlobalMiraliaListener_OnAdClosedWithReward;
    }
    protected override bool OnBackButtonPressed()
    {
        // Routes the hardware back button through the same navigation as the on-screen back
        // control; returning true stops the default back handling.
        OnBackTapped(this, EventArgs.Empty);
        return true;
    }
    // ==========================================
    // Navigation Between Sections
    // ==========================================
    private void OnNavChestTapped(object sender, TappedEventArgs e) => ActivateSection("Chest");
    private void OnNavGemsTapped(object sender, TappedEventArgs e) => ActivateSection("Gem");
    private void OnNavCoinsTapped(object sender, TappedEventArgs e) => ActivateSection("Coin");
    private void OnNavDailyTapped(object sender, TappedEventArgs e) => ActivateSection("Daily");
    private void OnNavVipTapped(object sender, TappedEventArgs e) => ActivateSection("Vip");
    /// <summary>
    /// Exactly one section and one nav button are active when the name matches one of the five; any
    /// other string hides all sections and marks no button, but is still passed to the view model's
    /// category command.
    /// </summary>
    private void ActivateSection(string section)
    {
        // Toggle section visibility
        SectionChests.IsVisible = section == "Chest";
        SectionGems.IsVisible   = section == "Gem";
        SectionCoins.IsVisible  = section == "Coin";
        SectionDaily.IsVisible  = section == "Daily";
        SectionVip.IsVisible    = section == "Vip";
        // Toggle nav button visual state using page resource lookup
        var activeStyle = (Style)Resources["NavBtnActiveStyle"];
        var normalStyle = (Style)Resources["NavBtnStyle"];
        NavChestBorder.Style = section == "Chest" ? activeStyle : normalStyle;
        NavGemsBorder.Style  = section == "Gem"   ? activeStyle : normalStyle;
        NavCoinsBorder.Style = section == "Coin"  ? activeStyle : normalStyle;
        NavDailyBorder.Style = section == "Daily" ? activeStyle : normalStyle;
        NavVipBorder.Style   = section == "Vip"   ? activeStyle : normalStyle;
        // Text colors
        var goldColor = Microsoft.Maui.Graphics.Color.FromArgb("#E8C97A");
        var greyColor = Microsoft.Maui.Graphics.Color.FromArgb("#AAAAAA");
        NavChestLabel.TextColor = section == "Chest" ? goldColor : greyColor;
        NavGemsLabel.TextColor  = section == "Gem"   ? goldColor : greyColor;
        NavCoinsLabel.TextColor = section == "Coin"  ? goldColor : greyColor;
        NavDailyLabel.TextColor = section == "Daily" ? goldColor : greyColor;
        NavVipLabel.TextColor   = section == "Vip"   ? goldColor : greyColor;
        ViewModel?.SelectCategoryCommand.Execute(section);
    }
    // ==========================================
    // Back Navigation
    // ==========================================
    private async void OnBackTapped(object sender, EventArgs e) => await Services.NavigationHelper.GoBackAsync();
    // ==========================================
    // Gem Purchase Handlers
    // ==========================================
    private async void OnGemPurchaseClicked(object sender, EventArgs e)
    {
        // The sender must be a Button whose CommandParameter is a ShopItemDto; otherwise the click
        // is ignored after the press animation.
        if (sender is not Button btn) return;
        await btn.ScaleTo(0.92, 80);
        await btn.ScaleTo(1.0, 80);
        var item = btn.CommandParameter as Common.ShopItemDto;
        if (item == null) return;
        // Disabled for the duration of the purchase to block repeat taps; the finally block turns
        // it back on even if the purchase throws.
        btn.IsEnabled = false;
        try
        {
            if (ViewModel != null)
            {
                var result = await ViewModel.PurchaseWithGemsAsync(item);
                // The reward modal opens only when the result is successful and names a chest;
                // other outcomes show nothing from this handler.
                if (result != null && result.Success && !string.IsNullOrEmpty(result.RewardedChest))
                {
                    // A fixed fallback title is used when the item has no display name.
                    var displayName = item.DisplayName ?? "صندوق";
                    await RewardModal.ShowRewardModalAsync(displayName, item.ImageUrl, result.RewardedCoins, result.RewardedGems, result.RewardedTokens, result.RewardedTroopCards);
                }
            }
        }
        finally
        {
            btn.IsEnabled = true;
        }
    }
    private async void OnFiatPurchaseClicked(object sender, EventArgs e)
    {
        if (sender is not Button btn) return;
        await btn.ScaleTo(0.92, 80);
        await btn.ScaleTo(1.0, 80);
        var item = btn.CommandParameter as Common.ShopItemDto;
        if (item == null) return;
        var paymentService = Application.Current!.MainPage!.Handler!.MauiContext!.Services.GetService<Services.IBazaarPaymentService>();
        const string marketName = "کافه بازار";
        // The item's SystemName is used as the store product id.
        string productIdToBuy = item.SystemName; 
        var apiClient = Application.Current!.MainPage!.Handler!.MauiContext!.Services.GetService<GameApiClient>();
        var gameState = Application.Current!.MainPage!.Handler!.MauiContext!.Services.GetService<GameState>();
        // Any missing service or a missing logged-in player stops the purchase with an alert
        // before connecting to the store.
        if (paymentService == null || apiClient == null || gameState?.CurrentPlayer == null)
        {
            await Services.AlertService.ShowCustomAlertAsync("خطا", "سرویس خرید در دسترس نیست.", "باشه");
            return;
        }
        if (!await paymentService.ConnectAsync())
        {
            await Services.AlertService.ShowCustomAlertAsync("خطا", $"امکان اتصال به {marketName} وجود ندارد.", "باشه");
            return;
        }
        var purchaseResult = await paymentService.PurchaseItemAsync(productIdToBuy);
        // Server verification runs only when the store reports success and returns purchase data;
        // the data and its signature are sent for the server to check.
        if (purchaseResult.IsSuccess && !string.IsNullOrEmpty(purchaseResult.PurchaseData))
        {
            var req = new VerifyPurchaseRequest { PurchaseData = purchaseResult.PurchaseData, DataSignature = purchaseResult.DataSignature };
            var response = await apiClient.VerifyPurchaseAsync(gameState.CurrentPlayer.Token, req);
            if (response != null && response.Success)
            {
                // Gems are set from the verify response first, then the whole player is replaced
                // if the profile fetch returns one; if that fetch fails the updated gem count
                // stays.
                gameState.CurrentPlayer.Gems = response.Gems;
                var latestProfile = await apiClient.GetMyProfileAsync(gameState.CurrentPlayer.Token);
                if (latestProfile != null) gameState.CurrentPlayer = latestProfile;
                ViewModel?.RefreshCurrencyBar();
                // The purchase is consumed only after the server has accepted it, so a failed
                // verification leaves it unconsumed in the store.
                if (!string.IsNullOrEmpty(purchaseResult.PurchaseToken))
                {
                    await paymentService.ConsumeItemAsync(purchaseResult.PurchaseToken!);
                }
                await Services.AlertService.ShowCustomAlertAsync("موفق", response.Message ?? "خرید با موفقیت انجام شد.", "عالی!");
            }
            else
            {
                await Services.AlertService.ShowCustomAlertAsync("خطا", response?.Message ?? "خطا در تایید خرید از سرور.", "باشه");
            }
        }
        else if (!string.IsNullOrEmpty(purchaseResult.ErrorMessage))
        {
            await Services.AlertService.ShowCustomAlertAsync("خطا در خرید", purchaseResult.ErrorMessage!, "متوجه شدم");
        }
    }
    // ==========================================
    // Daily Timers UI
    // ==========================================
    private void UpdateDailyTimers()
    {
        var gameState = Application.Current!.MainPage!.Handler!.MauiContext!.Services.GetService<GameState>();
        if (gameState?.CurrentPlayer == null) return;
        // Chest Timer
        var lastChest = gameState.CurrentPlayer.LastDailyChestClaimTime;
        // The date part of the last claim time is compared with today's UTC date; a claim at 23:50
        // UTC becomes free again at 00:00 UTC.
        if (lastChest == null || lastChest.Value.Date != DateTime.UtcNow.Date)
        {
            ChestLabel.Text = "📦 صندوق چوبی (رایگان)";
            ChestButton.IsEnabled = true;
            ChestButton.Text = "دریافت";
        }
        else
        {
            ChestLabel.Text = "📦 صندوق چوبی (با تبلیغ)";
            var lastAd = gameState.CurrentPlayer.LastAdChestClaimTime;
            if (lastAd != null && (DateTime.UtcNow - lastAd.Value).TotalHours < 1)
            {
                var remaining = TimeSpan.FromHours(1) - (DateTime.UtcNow - lastAd.Value);
                ChestButton.IsEnabled = false;
                // The escaped colon is needed in a TimeSpan custom format; minutes only, since the
                // remaining time is always under an hour here.
                ChestButton.Text = $"{remaining:mm\\:ss}";
            }
            else
            {
                ChestButton.IsEnabled = true;
                ChestButton.Text = "تماشای تبلیغ";
            }
        }
        // Gems Timer
        var lastGems = gameState.CurrentPlayer.LastDailyGemsClaimTime;
        // Same daily rule as the chest, using the gem claim times.
        if (lastGems == null || lastGems.Value.Date != DateTime.UtcNow.Date)
        {
            GemsLabel.Text = "💎 ۵ الماس (رایگان)";
            GemsButton.IsEnabled = true;
            GemsButton.Text = "دریافت";
        }
        else
        {
            GemsLabel.Text = "💎 ۵ الماس (با تبلیغ)";
            var lastAd = gameState.CurrentPlayer.LastAdGemsClaimTime;
            if (lastAd != null && (DateTime.UtcNow - lastAd.Value).TotalHours < 1)
            {
                var remaining = TimeSpan.FromHours(1) - (DateTime.UtcNow - lastAd.Value);
                GemsButton.IsEnabled = false;
                GemsButton.Text = $"{remaining:mm\\:ss}";
            }
            else
            {
                GemsButton.IsEnabled = true;
                GemsButton.Text = "تماشای تبلیغ";
            }
        }
    }
    private async void OnChestButtonClicked(object sender, EventArgs e)
    {
        if (sender is Button btn)
        {
            await btn.ScaleTo(0.92, 80);
            await btn.ScaleTo(1.0, 80);
        }
        
        var gameState = Application.Current!.MainPage!.Handler!.MauiContext!.Services.GetService<GameState>();
        var apiClient = Application.Current!.MainPage!.Handler!.MauiContext!.Services.GetService<GameApiClient>();
        if (gameState?.CurrentPlayer == null || apiClient == null)
        {
            await Services.AlertService.ShowCustomAlertAsync("خطا", "مشکلی در ارتباط با سرور رخ داده است.", "باشه");
            return;
        }
        // Uses the same free-once-per-UTC-day test as UpdateDailyTimers, so the button's label and
        // its action agree.
        if (gameState.CurrentPlayer.LastDailyChestClaimTime == null || gameState.CurrentPlayer.LastDailyChestClaimTime.Value.Date != DateTime.UtcNow.Date)
        {
            var response = await apiClient.ClaimDailyChestAsync(gameState.CurrentPlayer.Token);
            if (response != null && response.Success)
            {
                gameState.CurrentPlayer.Gems = response.Gems;
                gameState.CurrentPlayer.Coins = response.Coins;
                // The claim time is set locally so the button switches to the ad mode at once,
                // even if the following profile fetch fails.
                gameState.CurrentPlayer.LastDailyChestClaimTime = DateTime.UtcNow;
                var latestProfile = await apiClient.GetMyProfileAsync(gameState.CurrentPlayer.Token);
                if (latestProfile != null) gameState.CurrentPlayer = latestProfile;
                ViewModel?.RefreshCurrencyBar();
                UpdateDailyTimers();

                // Fallback display values when the server reports no reward amounts
                int dispCoins = response.RewardedCoins > 0 ? response.RewardedCoins : (response.Coins > 0 ? 50 : 0);
                int dispGems = response.RewardedGems > 0 ? response.RewardedGems : (response.Gems > 0 ? 5 : 0);

                await RewardModal.ShowRewardModalAsync("صندوق جایزه روزانه", "chest_wooden.png", dispCoins, dispGems, response.RewardedTokens, response.RewardedTroopCards);
            }
            else
            {
                await Services.AlertService.ShowCustomAlertAsync("خطا", response?.Message ?? "خطا در دریافت صندوق روزانه.", "باشه");
            }
        }
        else
        {
            // اگر رایگان گرفته باشد، دکمه باید بتواند با تبلیغ دریافت کند
            WatchAdForReward("Chest");
        }
    }
    private async void OnGemsButtonClicked(object sender, EventArgs e)
    {
        if (sender is Button btn)
        {
            await btn.ScaleTo(0.92, 80);
            await btn.ScaleTo(1.0, 80);
        }

        var gameState = Application.Current!.MainPage!.Handler!.MauiContext!.Services.GetService<GameState>();
        var apiClient = Application.Current!.MainPage!.Handler!.MauiContext!.Services.GetService<GameApiClient>();
        if (gameState?.CurrentPlayer == null || apiClient == null)
        {
            await Services.AlertService.ShowCustomAlertAsync("خطا", "مشکلی در ارتباط با سرور رخ داده است.", "باشه");
            return;
        }
        // Same free-claim test as the chest; the gem path updates only gems and does not refetch
        // the profile.
        if (gameState.CurrentPlayer.LastDailyGemsClaimTime == null || gameState.CurrentPlayer.LastDailyGemsClaimTime.Value.Date != DateTime.UtcNow.Date)
        {
            var response = await apiClient.ClaimDailyGemsAsync(gameState.CurrentPlayer.Token);
            if (response != null && response.Success)
            {
                gameState.CurrentPlayer.Gems = response.Gems;
                gameState.CurrentPlayer.LastDailyGemsClaimTime = DateTime.UtcNow;
                ViewModel?.RefreshCurrencyBar();
                UpdateDailyTimers();
                await Services.AlertService.ShowCustomAlertAsync("موفق", response.Message ?? "الماس روزانه با موفقیت دریافت شد!", "باشه");
            }
            else
            {
                await Services.AlertService.ShowCustomAlertAsync("خطا", response?.Message ?? "خطا در دریافت الماس روزانه.", "باشه");
            }
        }
        else
        {
            WatchAdForReward("Gems");
        }
    }

    // ==========================================
    // Ad Watch Logic 
    // ==========================================
    private string? _pendingRewardType;

    /// <summary>
    /// Server log id for the current ad, returned by LogAdRequestAsync and sent back with the
    /// outcome; null when logging failed or the outcome was already reported.
    /// </summary>
    private string? _currentAdLogId;

    /// <summary>
    /// True only while waiting for the ad to load; the listener callbacks ignore load and error
    /// events when it is false.
    /// </summary>
    private bool _isAdLoading = false;
    /// <summary>
    /// Cancels the pending 15-second timeout once a load or error event arrives.
    /// </summary>
    private CancellationTokenSource? _adTimeoutCts;
    private const string AD_PLACEMENT_ID = "YOUR_MIRALIA_REWARDED_PLACEMENT_ID";

    /// <summary>
    /// Posts the change to the main thread so any caller can use it; clearing the loading state
    /// hands the buttons back to UpdateDailyTimers instead of setting text here.
    /// </summary>
    private void SetAdButtonsState(bool isLoading)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            ChestButton.IsEnabled = !isLoading;
            GemsButton.IsEnabled = !isLoading;
            if (isLoading)
            {
                ChestButton.Text = "در حال بارگذاری...";
                GemsButton.Text = "در حال بارگذاری...";
            }
            else
            {
                // Let UpdateDailyTimers restore the buttons
                UpdateDailyTimers();
            }
        });
    }

    private void GlobalMiraliaListener_OnAdLoaded()
    {
        // Acts only if this page started a load; the timeout is cancelled before showing the ad so
        // its alert cannot fire.
        if (_isAdLoading)
        {
            _adTimeoutCts?.Cancel();
            _isAdLoading = false;
            SetAdButtonsState(false);
            Miralia.ShowAd(AD_PLACEMENT_ID);
        }
    }

    private async void GlobalMiraliaListener_OnAdError(string message)
    {
        if (_isAdLoading)
        {
            _adTimeoutCts?.Cancel();
            _isAdLoading = false;
            SetAdButtonsState(false);

            // The failure is reported to the server only when a log id exists; the id is cleared
            // once reported.
            if (!string.IsNullOrEmpty(_currentAdLogId))
            {
                var gameState = Application.Current?.MainPage?.Handler?.MauiContext?.Services.GetService<Dratador.AncientDomination.State.GameState>();
                var apiClient = Application.Current?.MainPage?.Handler?.MauiContext?.Services.GetService<GameApiClient>();
                if (gameState?.CurrentPlayer != null && apiClient != null)
                {
                    await apiClient.LogAdResultAsync(gameState.CurrentPlayer.Token, _currentAdLogId, false, message);
                    _currentAdLogId = null;
                }
            }

            string errorTitle = "خطا";
            string errorMessage = "خطا در برقراری ارتباط با سرور تبلیغات. لطفاً اتصال اینترنت خود را بررسی کنید.";
            // Messages containing "timeout", "no ad" or "not available", and a null message, keep
            // the generic connection text; any other message is appended to a short prefix.
            if (message != null && !message.Contains("timeout", StringComparison.OrdinalIgnoreCase) && 
                !message.Contains("no ad", StringComparison.OrdinalIgnoreCase) && 
                !message.Contains("not available", StringComparison.OrdinalIgnoreCase))
            {
                errorMessage = "مشکلی در دریافت تبلیغ رخ داد:\n" + message;
            }
            await Services.AlertService.ShowCustomAlertAsync(errorTitle, errorMessage, "باشه");
        }
    }

    private async void GlobalMiraliaListener_OnAdClosedWithReward(bool isRewarded)
    {
        // The outcome, rewarded or not, is logged against the stored id whether or not a load was
        // in progress.
        if (!string.IsNullOrEmpty(_currentAdLogId))
        {
            var gameState = Application.Current?.MainPage?.Handler?.MauiContext?.Services.GetService<Dratador.AncientDomination.State.GameState>();
            var apiClient = Application.Current?.MainPage?.Handler?.MauiContext?.Services.GetService<GameApiClient>();
            if (gameState?.CurrentPlayer != null && apiClient != null)
            {
                await apiClient.LogAdResultAsync(gameState.CurrentPlayer.Token, _currentAdLogId, isRewarded, null);
                _currentAdLogId = null;
            }
        }

        // The reward is claimed only when the ad reports the reward was earned; closing early
        // gives nothing.
        if (isRewarded)
        {
            HandleAdReward();
        }
    }

    /// <summary>
    /// Logs the ad request, then shows the ad if already loaded or starts a load with a timeout;
    /// the result arrives through the global listener callbacks.
    /// </summary>
    private async void WatchAdForReward(string rewardType)
    {
        try
        {
            _pendingRewardType = rewardType;

            // 1. Send log request to backend before showing ad
            var gameState = Application.Current?.MainPage?.Handler?.MauiContext?.Services.GetService<Dratador.AncientDomination.State.GameState>();
            var apiClient = Application.Current?.MainPage?.Handler?.MauiContext?.Services.GetService<GameApiClient>();
            if (gameState?.CurrentPlayer != null && apiClient != null)
            {
                // A failed or missing log response leaves no log id but does not stop the ad from
                // showing.
                var logResponse = await apiClient.LogAdRequestAsync(gameState.CurrentPlayer.Token, rewardType);
                if (logResponse != null && logResponse.Success)
                {
                    _currentAdLogId = logResponse.AdLogId;
                }
            }

            if (Miralia.IsLoaded(AD_PLACEMENT_ID))
            {
                _isAdLoading = false;
                Miralia.ShowAd(AD_PLACEMENT_ID);
            }
            else
            {
                _isAdLoading = true;
                SetAdButtonsState(true);
                // Uses the current activity when there is one, else the application context.
                var context = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity as Android.Content.Context ?? Microsoft.Maui.ApplicationModel.Platform.AppContext;
                Miralia.PrepareRewardedAd(context, AD_PLACEMENT_ID);
                // Started after the load request so a load that never reports back still ends with
                // an alert after 15 seconds.
                StartAdTimeout();
            }
        }
        catch
        {
            // Any exception while starting the ad resets the loading state and buttons before
            // alerting.
            _isAdLoading = false;
            SetAdButtonsState(false);
            await Services.AlertService.ShowCustomAlertAsync("خطا", "مشکلی در اجرای تبلیغ رخ داد.", "باشه");
        }
    }

    private async void HandleAdReward()
    {
        // Does nothing without a pending type, so a reward event not started from this page claims
        // nothing.
        if (string.IsNullOrEmpty(_pendingRewardType)) return;

        var gameState = Application.Current?.MainPage?.Handler?.MauiContext?.Services.GetService<Dratador.AncientDomination.State.GameState>();
        var apiClient = Application.Current?.MainPage?.Handler?.MauiContext?.Services.GetService<GameApiClient>();
        if (gameState?.CurrentPlayer == null || apiClient == null)
        {
            await Services.AlertService.ShowCustomAlertAsync("خطا", "برای دریافت جایزه مشکلی در ارتباط با سرور رخ داده است.", "باشه");
            return;
        }
        // The pending type is sent as the claim type and also chooses which local fields are
        // updated below.
        var response = await apiClient.ClaimAdRewardAsync(gameState.CurrentPlayer.Token, _pendingRewardType);
        if (response != null && response.Success)
        {
            if (_pendingRewardType == "Gems")
            {
                gameState.CurrentPlayer.Gems = response.Gems;
                gameState.CurrentPlayer.LastAdGemsClaimTime = DateTime.UtcNow;
                ViewModel?.RefreshCurrencyBar();
            }
            else if (_pendingRewardType == "Chest")
            {
                gameState.CurrentPlayer.Gems = response.Gems;
                gameState.CurrentPlayer.Coins = response.Coins;
                gameState.CurrentPlayer.LastAdChestClaimTime = DateTime.UtcNow;
            }
            // The fetched profile replaces the locally patched player when available; if the fetch
            // fails the local changes remain.
            var latestProfile = await apiClient.GetMyProfileAsync(gameState.CurrentPlayer.Token);
            if (latestProfile != null) gameState.CurrentPlayer = latestProfile;
            ViewModel?.RefreshCurrencyBar();
            UpdateDailyTimers();
            await Services.AlertService.ShowCustomAlertAsync("موفق", response.Message ?? "جایزه با موفقیت دریافت شد!", "باشه");
        }
        else
        {
            await Services.AlertService.ShowCustomAlertAsync("خطا", response?.Message ?? "خطا در دریافت جایزه.", "باشه");
        }
        // Cleared on success and on failure so a later reward event cannot claim twice.
        _pendingRewardType = null;
        var context = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity as Android.Content.Context ?? Microsoft.Maui.ApplicationModel.Platform.AppContext;
        // A new ad is loaded in the background so the next tap can show it at once through the
        // IsLoaded check.
        Miralia.PrepareRewardedAd(context, AD_PLACEMENT_ID);
    }
    private async void StartAdTimeout()
    {
        // Cancelling the previous source means only the newest timeout can fire.
        _adTimeoutCts?.Cancel();
        _adTimeoutCts = new CancellationTokenSource();
        
        try
        {
            // Waits 15 seconds; OnAdLoaded and OnAdError cancel the token, which ends the wait
            // with TaskCanceledException.
            await Task.Delay(15000, _adTimeoutCts.Token);
            
            // Alerts only if the ad is still loading, since a cancel that comes after the delay
            // has ended does not stop this check.
            if (_isAdLoading)
            {
                _isAdLoading = false;
                SetAdButtonsState(false);
                await Services.AlertService.ShowCustomAlertAsync("خطا", "متأسفانه در حال حاضر تبلیغی یافت نشد. لطفاً بعداً دوباره امتحان کنید.", "باشه");
            }
        }
        catch (TaskCanceledException)
        {
            // Ignore cancellation
        }
    }
}
