/*
 * A shared header view that shows the current player's coins, gems, name, avatar and level, with a
 * back button, a menu toggle and a menu of navigation and link actions. Three bindable flags each
 * push their value onto one child control's visibility through a property-changed callback.
 * UpdateUI reads GameState from the app's service container when the platform handler attaches,
 * and hosts can call it again to refresh. Back taps go first to any BackButtonClicked subscriber,
 * then to the enclosing page's stack, then to NavigationHelper. Most menu handlers set IsMenuOpen
 * to false before navigating or showing a dialog.
 */
using System.Runtime.CompilerServices;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;

namespace Dratador.AncientDomination.Views;

public partial class SharedHudView : ContentView
{
    /// <summary>
    /// The callback only runs when the value changes, so while this stays at its default of false,
    /// the button's visibility is whatever the markup gave it.
    /// </summary>
    public static readonly BindableProperty ShowHamburgerIconProperty =
        BindableProperty.Create(nameof(ShowHamburgerIcon), typeof(bool), typeof(SharedHudView), false,
            BindingMode.TwoWay, propertyChanged: OnShowHamburgerIconChanged);

    public static readonly BindableProperty ShowBackButtonProperty =
        BindableProperty.Create(nameof(ShowBackButton), typeof(bool), typeof(SharedHudView), false,
            BindingMode.TwoWay, propertyChanged: OnShowBackButtonChanged);

    /// <summary>
    /// The default here is true, so ResourcesContainer visibility is only touched once a caller
    /// sets the flag to false.
    /// </summary>
    public static readonly BindableProperty ShowResourcesProperty =
        BindableProperty.Create(nameof(ShowResources), typeof(bool), typeof(SharedHudView), true,
            BindingMode.TwoWay, propertyChanged: OnShowResourcesChanged);

    /// <summary>
    /// Has no callback. Its effect comes only from bindings against this view, since the
    /// BindingContext is the view itself.
    /// </summary>
    public static readonly BindableProperty IsMenuOpenProperty =
        BindableProperty.Create(nameof(IsMenuOpen), typeof(bool), typeof(SharedHudView), false, BindingMode.TwoWay);

    public bool ShowHamburgerIcon
    {
        get => (bool)GetValue(ShowHamburgerIconProperty);
        set => SetValue(ShowHamburgerIconProperty, value);
    }

    public bool ShowBackButton
    {
        get => (bool)GetValue(ShowBackButtonProperty);
        set => SetValue(ShowBackButtonProperty, value);
    }

    public bool ShowResources
    {
        get => (bool)GetValue(ShowResourcesProperty);
        set => SetValue(ShowResourcesProperty, value);
    }

    public bool IsMenuOpen
    {
        get => (bool)GetValue(IsMenuOpenProperty);
        set => SetValue(IsMenuOpenProperty, value);
    }

    private static void OnShowHamburgerIconChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // The pattern match makes the callback do nothing if it is attached to any other bindable
        // type.
        if (bindable is SharedHudView view)
            view.HamburgerButton.IsVisible = (bool)newValue;
    }

    private static void OnShowBackButtonChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is SharedHudView view)
            view.BackButton.IsVisible = (bool)newValue;
    }

    private static void OnShowResourcesChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is SharedHudView view)
            view.ResourcesContainer.IsVisible = (bool)newValue;
    }

    public SharedHudView()
    {
        InitializeComponent();
        // Binding against itself lets markup bind to the view's own properties, such as
        // IsMenuOpen.
        BindingContext = this;
    }

    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();
        // Runs when a platform handler is attached, which is the first point at which the HUD can
        // fill its labels.
        UpdateUI();
    }

    public void UpdateUI()
    {
        // Each link in the chain may be null, for example before a main page exists. In that case
        // the method returns and the labels keep their previous text.
        var services = Application.Current?.MainPage?.Handler?.MauiContext?.Services;
        if (services == null) return;
        var gameState = services.GetService<GameState>();
        // If there is no state or no player, nothing is updated and stale values stay on screen.
        if (gameState?.CurrentPlayer != null)
        {
            CoinsLabel.Text = ToPersianNumbers(gameState.CurrentPlayer.Coins.ToString());
            GemsLabel.Text = ToPersianNumbers(gameState.CurrentPlayer.Gems.ToString());
            // A null, empty or whitespace-only name falls back to a fixed label.
            UsernameLabel.Text = string.IsNullOrWhiteSpace(gameState.CurrentPlayer.Name) ? "ناشناس" : gameState.CurrentPlayer.Name;
            AvatarImage.Source = gameState.CurrentPlayer.DisplayAvatar;
            // Update Level badge
            LevelLabel.Text = ToPersianNumbers(gameState.CurrentPlayer.Level.ToString());
        }
    }

    /// <summary>
    /// Maps each ASCII digit to its Persian form, so "1250" becomes "۱۲۵۰". Null or empty input is
    /// returned unchanged, and signs or separators pass through as they are.
    /// </summary>
    public static string ToPersianNumbers(string input)
    {
        if (string.IsNullOrEmpty(input)) return input;
        return input.Replace("0", "۰")
                   .Replace("1", "۱")
                   .Replace("2", "۲")
                   .Replace("3", "۳")
                   .Replace("4", "۴")
                   .Replace("5", "۵")
                   .Replace("6", "۶")
                   .Replace("7", "۷")
                   .Replace("8", "۸")
                   .Replace("9", "۹");
    }

    private void OnHamburgerClicked(object sender, EventArgs e)
    {
        IsMenuOpen = !IsMenuOpen;
    }

    /// <summary>
    /// A page that handles the back tap itself (GameShopPage) subscribes; the HUD then leaves the
    /// navigation to it.
    /// </summary>
    public event EventHandler? BackButtonClicked;

    private async void OnBackClicked(object? sender, EventArgs e)
    {
        // When there is any subscriber, the HUD does no navigation itself, so the subscriber owns
        // the whole back action.
        if (BackButtonClicked != null)
        {
            BackButtonClicked(this, EventArgs.Empty);
            return;
        }

        // Climbs the visual tree to the nearest Page ancestor. The result is null if the view is
        // not inside a page.
        var parent = this.Parent;
        while (parent != null && parent is not Page)
            parent = parent.Parent;

        if (parent is Page page)
        {
            // If Navigation or the stack is null, the lifted comparison is false. The page's own
            // stack is popped only when there is a page below the current one.
            if (page.Navigation?.NavigationStack?.Count > 1)
            {
                await page.Navigation.PopAsync();
                return;
            }
        }
        
        // Used when there is no page, or when the page sits at the root of its stack.
        await NavigationHelper.GoBackAsync();
    }

    /// <summary>
    /// A tap on the overlay always closes the menu and never opens it.
    /// </summary>
    private void OnOverlayClicked(object sender, EventArgs e)
    {
        IsMenuOpen = false;
    }

    private async void OnCoinsClicked(object sender, EventArgs e)
    {
        // The shop page receives "Coin" here and "Gem" below; how it uses that argument is not
        // shown.
        await NavigationHelper.GoToAsync<GameShopPage>("Coin");
    }

    private async void OnGemsClicked(object sender, EventArgs e)
    {
        await NavigationHelper.GoToAsync<GameShopPage>("Gem");
    }

    private async void OnProfileClicked(object sender, EventArgs e)
    {
        await NavigationHelper.GoToAsync<SettingsPage>();
    }

    private async void OnSettingsClicked(object sender, EventArgs e)
    {
        IsMenuOpen = false;
        await NavigationHelper.GoToAsync<SettingsPage>();
    }

    private void OnAdvisorClicked(object sender, EventArgs e)
    {
        IsMenuOpen = false;
        // The HUD does not navigate for this action. It only closes the menu and raises
        // AdvisorRequested for the host to handle.
        AdvisorRequested?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler? AdvisorRequested;

    private async void OnLeaderboardClicked(object sender, EventArgs e)
    {
        IsMenuOpen = false;
        await NavigationHelper.GoToAsync<LeaderboardPage>();
    }

    private async void OnHistoryClicked(object sender, EventArgs e)
    {
        IsMenuOpen = false;
        await NavigationHelper.GoToAsync<PlayerHistoryPage>();
    }

    private async void OnReferralClicked(object sender, EventArgs e)
    {
        IsMenuOpen = false;
        await NavigationHelper.GoToAsync<ReferralPage>();
    }

    private async void OnFollowClicked(object sender, EventArgs e)
    {
        IsMenuOpen = false;
        // The external link opens only when the user confirms. Dismissing the dialog ends the
        // handler with the menu already closed.
        bool confirmed = await AlertService.ShowCustomAlertAsync(
            "گروه بازی",
            "می‌تونی وارد گروه بازی بشی و با بقیه بازیکنان صحبت کنی و دوست پیدا کنی.",
            "ورود به گروه", "بستن", "#2196F3", "icon_bale.png"
        );

        if (confirmed)
        {
            await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync("https://ble.ir/join/examplegroup");
        }
    }

    private async void OnSupportClicked(object sender, EventArgs e)
    {
        IsMenuOpen = false;
        // Same confirm-then-launch pattern, but with a different link target.
        bool confirmed = await AlertService.ShowCustomAlertAsync(
            "پشتیبانی",
            "در صورت نیاز به پشتیبانی یا رفع مشکل، می‌تونید از طریق پیام‌رسان بله با ما در تماس باشید.",
            "پشتیبانی در بله", "بستن", "#2196F3", "icon_bale.png"
        );

        if (confirmed)
        {
            await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync("https://web.bale.ai/chat?uid=1000000000");
        }
    }

    private async void OnChangelogClicked(object sender, EventArgs e)
    {
        IsMenuOpen = false;
        string changelog = "برای مشاهده آخرین تغییرات و لیست ویژگی‌های جدید، به کافه بازار سر بزنید. در صورت نیاز، بازی رو بروزرسانی کنید تا همیشه آپدیت بمونید!";
        
        // A null icon is passed here, unlike the two dialogs above.
        bool confirmed = await AlertService.ShowCustomAlertAsync(
            "آخرین تغییرات", changelog,
            "بررسی در بازار", "بستن", "#C9973B", null
        );

        if (confirmed)
        {
            await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync("https://calvavex.ir/app/in.dratador.ancientdomination");
        }
    }

    private async void OnHelpClicked(object sender, EventArgs e)
    {
        IsMenuOpen = false;
        // Closes the menu, then pushes the user guide page through the shared helper.
        await NavigationHelper.GoToAsync<UserGuidePage>();
    }
}
