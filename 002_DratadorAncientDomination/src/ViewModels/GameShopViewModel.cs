/*
 * Backs a shop screen. It loads the server catalog into three bound collections, runs gem
 * purchases, gift-code redemption and VIP pass purchase, and mirrors the shared GameState player
 * into currency and VIP display properties. Each command that changes the player writes the
 * server's new balances into GameState.CurrentPlayer and then calls RefreshCurrencyBar, so the
 * bound values follow GameState rather than hold their own copy. Gem purchase and VIP purchase can
 * both redirect the user to the gem section through the ScrollToGemsSection callback.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Services;
using System.Threading.Tasks;

namespace Dratador.AncientDomination.ViewModels;

public partial class GameShopViewModel : ObservableObject
{
    /// <summary>
    /// Shared with other screens; commands replace or mutate CurrentPlayer here, and
    /// RefreshCurrencyBar reads it back.
    /// </summary>
    private readonly GameApiClient _apiClient;
    private readonly GameState _gameState;

    /// <summary>
    /// Optional hook supplied from outside; every call site uses ?.Invoke, so leaving it unset only
    /// skips the scroll.
    /// </summary>
    public Action? ScrollToGemsSection { get; set; }

    [ObservableProperty]
    private ObservableCollection<ShopItemDto> _chestItems = new();

    [ObservableProperty]
    private ObservableCollection<ShopItemDto> _gemItems = new();

    [ObservableProperty]
    private ObservableCollection<ShopItemDto> _coinItems = new();

    [ObservableProperty]
    private bool _isLoading;

    [ObservableProperty]
    private bool _isCatalogEmpty;

    /// <summary>
    /// Starts on "Coin"; a failed gem purchase switches it to "Gem".
    /// </summary>
    [ObservableProperty]
    private string _selectedCategory = "Coin";

    [ObservableProperty]
    private bool _isVip;

    /// <summary>
    /// Starts true because _isVip starts false; OnIsVipChanged keeps the two inverse afterwards.
    /// </summary>
    [ObservableProperty]
    private bool _isNotVip = true;

    [ObservableProperty]
    private string _vipExpirationText = string.Empty;

    [ObservableProperty]
    private string _vipPassBtnText = "در حال بارگذاری...";

    [ObservableProperty]
    private string _giftCodeText = string.Empty;

    [ObservableProperty]
    private int _currentGems;

    [ObservableProperty]
    private int _currentCoins;

    partial void OnIsVipChanged(bool value) => IsNotVip = !value;

    public GameShopViewModel(GameApiClient apiClient, GameState gameState)
    {
        _apiClient = apiClient;
        _gameState = gameState;
        // Fills the currency and VIP fields before any command runs, so bindings show real
        // balances from the start.
        RefreshCurrencyBar();
    }

    [RelayCommand]
    public async Task LoadCatalogAsync()
    {
        IsLoading = true;
        IsCatalogEmpty = false;
        try
        {
            var response = await _apiClient.GetShopCatalogAsync();
            // On failure the collections are left untouched, so any previously loaded items stay
            // visible while IsCatalogEmpty is true.
            if (response == null || !response.Success)
            {
                IsCatalogEmpty = true;
                return;
            }

            ChestItems.Clear();
            GemItems.Clear();
            CoinItems.Clear();

            // Groups whose Category is not one of the three handled types are silently dropped.
            // ImageUrl is rewritten on the DTO itself before it is added.
            foreach (var group in response.Groups)
            {
                switch (group.Category)
                {
                    case ShopItemType.Chest:
                        foreach (var item in group.Items)
                        {
                            item.ImageUrl = GameConfig.GetImagePath(item.ImageUrl);
                            ChestItems.Add(item);
                        }
                        break;
                    case ShopItemType.GemBundle:
                        foreach (var item in group.Items)
                        {
                            item.ImageUrl = GameConfig.GetImagePath(item.ImageUrl);
                            GemItems.Add(item);
                        }
                        break;
                    case ShopItemType.CoinPackage:
                        foreach (var item in group.Items)
                        {
                            item.ImageUrl = GameConfig.GetImagePath(item.ImageUrl);
                            CoinItems.Add(item);
                        }
                        break;
                }
            }
            // Recomputed from the collections so a successful response with no usable items still
            // reports an empty catalog.
            IsCatalogEmpty = ChestItems.Count == 0 && GemItems.Count == 0 && CoinItems.Count == 0;
        }
        finally
        {
            // Runs even if the API call throws, so the loading flag cannot stay stuck on.
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task<ShopResponse?> PurchaseWithGemsAsync(ShopItemDto? item)
    {
        if (item == null) return null;

        // Refreshes first so the price check compares against the latest GameState balance rather
        // than a stale bound value.
        RefreshCurrencyBar();

        // Example: 40 gems against a GemPrice of 50 shows the alert, switches the category to gems
        // and scrolls there without calling the server.
        if (CurrentGems < item.GemPrice)
        {
            await AlertService.ShowCustomAlertAsync(
                "الماس کافی نیست",
                "الماس کافی نیست! برای خرید به بخش الماسها مراجعه کنید.",
                "باشه", null, "#C9973B", null);
            SelectedCategory = "Gem";
            ScrollToGemsSection?.Invoke();
            return null;
        }

        if (_gameState?.CurrentPlayer == null) return null;

        IsLoading = true;
        try
        {
            var req = new PurchaseWithGemRequest
            {
                SystemName = item.SystemName
            };

            var response = await _apiClient.PurchaseWithGemAsync(_gameState.CurrentPlayer.Token, req);

            if (response != null && response.Success)
            {
                _gameState.CurrentPlayer.Gems = response.Gems;
                // Coins are only overwritten when the response reports a positive amount, so a
                // zero in a gem-only response cannot wipe the balance.
                if (response.Coins > 0) _gameState.CurrentPlayer.Coins = response.Coins;

                // Fetch updated profile
                var profile = await _apiClient.GetMyProfileAsync(_gameState.CurrentPlayer.Token);
                // The whole player object is replaced when the profile arrives; the direct
                // Gems/Coins writes above remain if the profile call returns null.
                if (profile != null) _gameState.CurrentPlayer = profile;

                RefreshCurrencyBar();

                // No success alert when a chest was rewarded; the response is returned so the
                // caller can present the chest itself. A null response shows no alert and returns
                // null.
                if (string.IsNullOrEmpty(response.RewardedChest))
                {
                    var msg = !string.IsNullOrEmpty(response.Message) ? response.Message : "خرید با موفقیت انجام شد!";
                    await AlertService.ShowCustomAlertAsync("موفق", msg, "عالی!", null, "#C9973B", null);
                }
            }
            else if (response != null && !response.Success)
            {
                await AlertService.ShowCustomAlertAsync("خطا", response.Message ?? "خطا در خرید.", "باشه", null, "#C9973B", null);
            }

            return response;
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task RedeemGiftCodeAsync()
    {
        var code = GiftCodeText?.Trim();
        if (string.IsNullOrWhiteSpace(code))
        {
            await AlertService.ShowCustomAlertAsync("خطا", "لطفا کد هدیه را وارد کنید.", "باشه", null, "#C9973B", null);
            return;
        }

        // The length limits apply to the trimmed code: "  ab  " becomes "ab" and is rejected as
        // too short.
        if (code.Length < 3 || code.Length > 50) 
        {
            await AlertService.ShowCustomAlertAsync("خطا", "کد هدیه نامعتبر است (طول کد باید بین ۳ تا ۵۰ باشد).", "باشه", null, "#C9973B", null);
            return;
        }

        if (_gameState?.CurrentPlayer == null)
        {
            await AlertService.ShowCustomAlertAsync("خطا", "مشکلی در ارتباط با سرور رخ داده است.", "باشه", null, "#C9973B", null);
            return;
        }

        var req = new RedeemGiftcodeRequest { Giftcode = code };
        var response = await _apiClient.RedeemGiftcodeAsync(_gameState.CurrentPlayer.Token, req);
        
        if (response != null && response.Success)
        {
            _gameState.CurrentPlayer.Gems = response.Gems;
            // Unlike gem purchase, coins are always overwritten here, including with zero.
            _gameState.CurrentPlayer.Coins = response.Coins;
            
            // Fetch updated profile for inventory changes
            var profile = await _apiClient.GetMyProfileAsync(_gameState.CurrentPlayer.Token);
            if (profile != null) _gameState.CurrentPlayer = profile;
            
            RefreshCurrencyBar();

            // Build a nice success message
            var msg = "";
            // Example: 100 reward gems, no coins and no chest give a single gem line. An empty
            // message falls back to a generic success text below.
            if (response.RewardedGems > 0) msg += $"💎 {response.RewardedGems} الماس\n";
            if (response.RewardedCoins > 0) msg += $"🪙 {response.RewardedCoins} سکه\n";
            if (!string.IsNullOrEmpty(response.RewardedChest)) 
            {
                // Chest keys missing from the registry fall back to a generic chest label instead
                // of failing.
                var chestName = GameDataRegistry.Chests.TryGetValue(response.RewardedChest, out var cInfo) ? cInfo.Name : "صندوق ویژه";
                msg += "📦 صندوق " + chestName + "\n";
            }

            if (string.IsNullOrEmpty(msg)) msg = "پاداش\u200Cهای شما با موفقیت دریافت شد.";

            await AlertService.ShowRewardAlertAsync("تبریک!", msg, null, "🎁", "عالی");
            // Cleared only on success so the user can correct a rejected code.
            GiftCodeText = string.Empty; // clear input
        }
        else
        {
            await AlertService.ShowCustomAlertAsync("خطا", response?.Message ?? "خطا در ثبت کد هدیه.", "باشه", null, "#C9973B", null);
        }
    }

    [RelayCommand]
    public async Task BuyVipPassAsync()
    {
        if (_gameState?.CurrentPlayer == null) return;

        // This check uses HasVipPass, while the display uses IsVip plus expiry; the two flags are
        // read independently.
        if (_gameState.CurrentPlayer.HasVipPass)
        {
            await AlertService.ShowCustomAlertAsync("توجه", 
                "شما در حال حاضر نشان فاتحان را فعال دارید.", 
                "باشه", null, "#C9973B", null);
            return;
        }

        if (_gameState.CurrentPlayer.Gems < GameDataRegistry.VipPassPrice)
        {
            // Two-button alert; the result is true when the user picks the first button, which
            // triggers the scroll.
            bool goToGems = await AlertService.ShowCustomAlertAsync(
                "موجودی ناکافی", 
                "الماس کافی برای خرید نشان فاتحان ندارید. به بخش الماس\u200Cها بروید؟",
                "بله", 
                "خیر", 
                "#C9973B",
                null);

            if (goToGems)
            {
                ScrollToGemsSection?.Invoke();
            }
            return;
        }

        IsLoading = true;
        try
        {
            var response = await _apiClient.BuyVipPassAsync(_gameState.CurrentPlayer.Token);
            if (response != null && response.Success)
            {
                _gameState.CurrentPlayer.Gems = response.Gems;
                _gameState.CurrentPlayer.IsVip = true;
                // Expiry is set locally to 30 days from now without refetching the profile, so
                // RefreshCurrencyBar then shows IsVip true with that date.
                _gameState.CurrentPlayer.VipExpiryDate = DateTime.UtcNow.AddDays(30);

                RefreshCurrencyBar();
                await AlertService.ShowRewardAlertAsync(
                    "تبریک!",
                    "شما با موفقت نشان فاتحان رو خریدید و الان در مسیر پیشرفت میتونید از جوایز بهتری بهره ببرید",
                    "vip_pass_icon.jpg", 
                    "👑", 
                    "عالی");
            }
            else
            {
                await AlertService.ShowCustomAlertAsync("خطا", response?.Message ?? "خطا در خرید نشان فاتحان.", "باشه", null, "#C9973B", null);
            }
        }
        catch
        {
            await AlertService.ShowCustomAlertAsync("خطا", "ارتباط با سرور برقرار نشد.", "باشه", null, "#C9973B", null);
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public void SelectCategory(string category)
    {
        SelectedCategory = category;
    }

    public void RefreshCurrencyBar()
    {
        VipPassBtnText = $"خرید با {GameDataRegistry.VipPassPrice} 💎";
        CurrentGems = _gameState?.CurrentPlayer?.Gems ?? 0;
        CurrentCoins = _gameState?.CurrentPlayer?.Coins ?? 0;
        var p = _gameState?.CurrentPlayer;
        if (p != null)
        {
            // VIP is shown only if the flag is set and the expiry lies in the future, so an
            // expired pass with IsVip still true displays as non-VIP.
            IsVip = p.IsVip && p.VipExpiryDate.HasValue && p.VipExpiryDate.Value > DateTime.UtcNow;
            if (IsVip && p.VipExpiryDate.HasValue)
            {
                // Converts the UTC expiry to local time and formats it in the Persian calendar
                // with two-digit month, day, hour and minute, e.g. month 3 becomes "03".
                var pc = new System.Globalization.PersianCalendar();
                var local = p.VipExpiryDate.Value.ToLocalTime();
                VipExpirationText = $"اعتبار تا: {pc.GetYear(local)}/{pc.GetMonth(local):D2}/{pc.GetDayOfMonth(local):D2} ساعت {pc.GetHour(local):D2}:{pc.GetMinute(local):D2}";
            }
            else
            {
                VipExpirationText = string.Empty;
            }
        }
        else
        {
            IsVip = false;
            VipExpirationText = string.Empty;
        }
    }

    public static string FormatToman(decimal rialPrice)
    {
        // Zero and negative prices both produce the free label.
        if (rialPrice <= 0)
            return "رایگان";

        // Prices arrive in rials and are divided by 10, e.g. 125000 becomes 12500, which N0 prints
        // with no decimals and the current culture's group separator.
        decimal tomanPrice = rialPrice / 10m;
        return $"{tomanPrice:N0} تومان"; 
    }

}
