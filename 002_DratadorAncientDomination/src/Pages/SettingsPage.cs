/*
 * Backs a two-tab settings screen: a profile tab for name, avatar, win and loss counts and linked
 * sign-in accounts, and a settings tab for music, sound and haptics switches. The constructor
 * fills every control from the shared game state and the static audio service, then shows the
 * profile tab without animation, and returning to the page refetches the profile when a token
 * exists. Tab switches go through one lookup table, so button states, indicator color, save-button
 * visibility and content fading stay in step. Linking or unlinking an external sign-in rewrites
 * the stored token and rebuilds the shell, while saving checks the name locally, sends it, and
 * rolls back on failure.
 */
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Common;
using System.Threading.Tasks;

namespace Dratador.AncientDomination.Pages;

public partial class SettingsPage : ContentPage
{
    /// <summary>
    /// Shared session state: the page reads the token and current player from it and replaces the
    /// player after a fetch, link or save.
    /// </summary>
    private readonly GameState gameState;
    private readonly GameApiClient gameApiClient;

    /// <summary>
    /// Maps each tab to its header controls, its content view and whether the save button shows.
    /// BuildTabMap fills it once, before any tab switch, because SelectTabAsync indexes it
    /// directly.
    /// </summary>
    private Dictionary<ProfileTab, TabRefs> tabs;
    /// <summary>
    /// Holds the enum default until the first SelectTabAsync, which looks it up as the tab being
    /// left, so that default must be a key in the map.
    /// </summary>
    private ProfileTab currentTab;

    public SettingsPage(GameState gameState, GameApiClient gameApiClient)
    {
        InitializeComponent();

        this.gameState = gameState;
        this.gameApiClient = gameApiClient;

        // Order matters: the map must exist before SelectTabAsync runs at the end of the
        // constructor, and every load call needs the controls created by InitializeComponent.
        BuildTabMap();
        LoadUserProfile();
        LoadAvatarsList();
        LoadSettings();

        // The task is discarded, but with animate false the method reaches no await, so the
        // profile tab is shown before the constructor returns.
        _ = SelectTabAsync(ProfileTab.Profile, animate: false);
    }

    // ==========================================================
    // Lifecycle
    // ==========================================================
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // A signed-out session skips the network call, and a null result keeps the values loaded
        // earlier.
        if (!string.IsNullOrEmpty(gameState.Token))
        {
            var freshProfile = await gameApiClient.GetMyProfileAsync(gameState.Token);
            if (freshProfile != null)
            {
                gameState.CurrentPlayer = freshProfile;
                LoadUserProfile();
            }
        }
    }

    // ==========================================================
    // Tab map
    // ==========================================================
    private void BuildTabMap()
    {
        tabs = new Dictionary<ProfileTab, TabRefs>
        {
            [ProfileTab.Profile] = new TabRefs(
                TabProfile, TabProfileIcon, TabProfileLabel, TabProfileIndicator,
                ProfileScrollView, ShowSave: true),
            [ProfileTab.Settings] = new TabRefs(
                TabSettings, TabSettingsIcon, TabSettingsLabel, TabSettingsIndicator,
                SettingsView, ShowSave: false),
        };
    }

    // ==========================================================
    // Profile Data Handling
    // ==========================================================
    private void LoadUserProfile()
    {
        // With no current player, every control keeps whatever it showed before, including the
        // link buttons.
        if (gameState.CurrentPlayer != null)
        {
            playerNameEntry.Text = gameState.CurrentPlayer.Name;
            playerTagLabel.Text = gameState.CurrentPlayer.UniqueTag;
            winsLabel.Text = gameState.CurrentPlayer.Wins.ToString();
            lossesLabel.Text = gameState.CurrentPlayer.Losses.ToString();
            avatarImage.Source = gameState.CurrentPlayer.DisplayAvatar;

            // سینک نمایش وضعیت احراز هویت احرازکن (Ehrazkon)
            if (gameState.CurrentPlayer.VerifiedByEhrazkon && !string.IsNullOrEmpty(gameState.CurrentPlayer.Mobile))
            {
                // Counts as linked only when both the flag and a mobile number are present, and
                // the status label then shows that number. Otherwise the connect button shows
                // again and the disconnect button hides.
                btnEhrazkon.IsVisible = false;
                btnDisconnectEhrazkon.IsVisible = true;
                lblEhrazkonStatus.Text = $"متصل: {gameState.CurrentPlayer.Mobile}";
                lblEhrazkonStatus.IsVisible = true;
            }
            else
            {
                btnEhrazkon.IsVisible = true;
                btnDisconnectEhrazkon.IsVisible = false;
                lblEhrazkonStatus.IsVisible = false;
            }

            // سینک نمایش وضعیت احراز هویت کافه بازار (Cafe Bazaar)
            if (!string.IsNullOrEmpty(gameState.CurrentPlayer.BazaarAccountId))
            {
                // Any non-empty account id counts as linked; no separate verified flag is checked
                // for this provider.
                btnBazaar.IsVisible = false;
                btnDisconnectBazaar.IsVisible = true;
                lblBazaarStatus.Text = "متصل به بازار";
                lblBazaarStatus.IsVisible = true;
            }
            else
            {
                btnBazaar.IsVisible = true;
                btnDisconnectBazaar.IsVisible = false;
                lblBazaarStatus.IsVisible = false;
            }
        }
    }

    // ==========================================================
    // Avatar List & Selection Logic (Upgraded for Heroes)
    // ==========================================================
    private void LoadAvatarsList()
    {
        var avatarList = new List<string>();

        // Walks every hero type in enum order and keeps only those registered in GameDataRegistry,
        // so a type with no entry adds no avatar. The list holds image paths, which
        // OnAvatarSelected later reduces to file names.
        foreach (HeroType heroType in Enum.GetValues<HeroType>())
        {
            if (GameDataRegistry.Heroes.TryGetValue(heroType, out var heroInfo))
            {
                avatarList.Add(heroInfo.PortraitImageSource);
            }
        }

        avatarsCollectionView.ItemsSource = avatarList;
    }

    // ==========================================================
    // Settings Toggles
    // ==========================================================
    private void LoadSettings()
    {
        // The switches mirror static flags on MusicService, so their values are shared beyond this
        // page.
        MusicSwitch.IsToggled = MusicService.IsMusicEnabled;
        SoundSwitch.IsToggled = MusicService.IsSoundEnabled;
        HapticsSwitch.IsToggled = MusicService.IsHapticsEnabled;
    }

    // ==========================================================
    // Tabs (Animated Content Switching)
    // ==========================================================
    private async void OnTabTapped(object? sender, TappedEventArgs e)
    {
        // The tap parameter is parsed as a tab name. A null or unparsable parameter is ignored, as
        // is a tap on the tab already showing.
        if (!Enum.TryParse(e.Parameter?.ToString(), out ProfileTab target)) return;
        if (target == currentTab) return;
        await SelectTabAsync(target);
    }

    private async Task SelectTabAsync(ProfileTab target, bool animate = true)
    {
        // Both entries are looked up before currentTab changes; a key missing from the map would
        // throw.
        var previous = tabs[currentTab];
        var next = tabs[target];

        // Every tab is given a state, so exactly one is Selected with the gold indicator and the
        // rest are Normal with a transparent one.
        foreach (var (key, refs) in tabs)
        {
            bool selected = key == target;
            string state = selected ? "Selected" : "Normal";
            VisualStateManager.GoToState(refs.Button, state);
            VisualStateManager.GoToState(refs.Icon, state);
            VisualStateManager.GoToState(refs.Text, state);
            refs.Indicator.Color = selected ? Color.FromArgb("#D4A444") : Colors.Transparent;
        }

        saveButtonBorder.IsVisible = next.ShowSave;

        // The else branch hides the previous view before showing the next one, so on the first
        // call, when both are the same view, it still ends visible at full opacity.
        if (animate && previous.Content != next.Content)
        {
            // The steps run in sequence: the old view fades out over 120 ms and is hidden, then
            // the new view starts transparent and fades in over 160 ms.
            await previous.Content.FadeTo(0, 120);
            previous.Content.IsVisible = false;

            next.Content.Opacity = 0;
            next.Content.IsVisible = true;
            await next.Content.FadeTo(1, 160);
        }
        else
        {
            previous.Content.IsVisible = false;
            next.Content.Opacity = 1;
            next.Content.IsVisible = true;
        }

        // Updated only after the fade, so during the animation currentTab still names the old tab.
        currentTab = target;
    }

    // ==========================================================
    // Toggles Event Handlers
    // ==========================================================
    private async void OnMusicToggled(object? sender, ToggledEventArgs e)
    {
        // Stores the choice first, then starts or stops playback to match it.
        MusicService.IsMusicEnabled = e.Value;
        if (e.Value)
            await MusicService.StartMusicAsync();
        else
            await MusicService.StopMusic();
    }

    private void OnSoundToggled(object? sender, ToggledEventArgs e)
    {
        MusicService.IsSoundEnabled = e.Value;
    }

    private void OnHapticsToggled(object? sender, ToggledEventArgs e)
    {
        // Enabling gives one haptic pulse as feedback; disabling is silent.
        MusicService.IsHapticsEnabled = e.Value;
        if (e.Value)
            MusicService.TriggerHapticFeedback();
    }

    // ==========================================================
    // Authentication Logic
    // ==========================================================
    private async void OnConnectEhrazkonClicked(object sender, EventArgs e)
    {
        try
        {
            var token = gameState.Token;
            // Builds the server callback with the current token in its path and passes that
            // callback as the query of the external sign-in address.
            string redirectUrl = MauiProgram.ServerUrl + $"api/auth/callback/{token}";
            string ehrazkonUrl = $"https://ehrazkon.ir/SignIn/YOUR_EHRAZKON_APP_ID?callbackUrl={redirectUrl}";

            // Opens the external sign-in and waits for the app's custom scheme to be called back.
            // A user cancel surfaces as TaskCanceledException, handled below.
            var result = await WebAuthenticator.Default.AuthenticateAsync(
                new Uri(ehrazkonUrl),
                new Uri("ancientdomination://auth")
            );

            // The indexer throws when the callback carries no token, and that exception falls to
            // the general catch.
            string returnedToken = result.Properties["token"]!;

            // The returned token is checked by fetching a profile before it replaces the session;
            // a null profile leaves the old token in place.
            var profile = await gameApiClient.GetMyProfileAsync(returnedToken);
            if (profile != null)
            {
                gameState.Token = returnedToken;
                // Saved under user_token, the same key both disconnect handlers remove.
                Preferences.Default.Set("user_token", returnedToken);

                gameState.CurrentPlayer = profile;

                await ToastService.ShowSuccessAsync("حساب کاربری با موفقیت متصل شد. در حال بارگذاری اطلاعات...");
                await Task.Delay(1500);

                // After a 1.5 s pause that lets the toast show, replacing MainPage discards the
                // current navigation stack and starts from a new AppShell.
                Application.Current!.MainPage = new AppShell();
            }
            else
            {
                await ToastService.ShowErrorAsync("خطا در دریافت اطلاعات کاربری!");
            }
        }
        catch (TaskCanceledException)
        {
            await ToastService.ShowInfoAsync("عملیات ورود لغو شد.");
        }
        catch (Exception ex)
        {
            await ToastService.ShowErrorAsync("خطا در ارتباط با سرور احرازکن!");
            // The user sees a generic message; the exception text goes only to the console.
            System.Console.WriteLine("Auth Error: " + ex.Message);
        }
    }

    private async void OnDisconnectEhrazkonClicked(object sender, EventArgs e)
    {
        bool confirm = await AlertService.ShowCustomAlertAsync("خروج از حساب", "آیا مطمئن هستید که می‌خواهید از این حساب خارج شوید؟ با خروج، به صفحه شروع باز می‌گردید.", "بله، خروج", "انصراف", "#C9973B");

        if (!confirm) return;

        // Clears both the saved token and the in-memory session before rebuilding the shell, so
        // the new shell finds no token in preferences or in state.
        Preferences.Default.Remove("user_token");
        gameState.Token = string.Empty;
        gameState.CurrentPlayer = null;

        Application.Current!.MainPage = new AppShell();
    }

    private async void OnConnectBazaarClicked(object sender, EventArgs e)
    {
        try
        {
            var token = gameState.Token;
            string redirectUrl = MauiProgram.ServerUrl + "api/auth/bazaar-callback";
            string clientId = "YOUR_BAZAAR_CLIENT_ID";
            // Unlike the other provider, the redirect is escaped here and the session token
            // travels in the state parameter rather than in the callback path.
            string bazaarUrl = $"https://calvavex.ir/user/oauth?redirect_url={Uri.EscapeDataString(redirectUrl)}&client_id={clientId}&state={token}";

            var result = await WebAuthenticator.Default.AuthenticateAsync(
                new Uri(bazaarUrl),
                new Uri("ancientdomination://auth")
            );

            // Rejects a missing token or one beginning with error. A value starting with error_ is
            // shown as it is; anything else gets a generic message.
            if (!result.Properties.TryGetValue("token", out string? returnedToken) ||
                returnedToken.StartsWith("error"))
            {
                await ToastService.ShowErrorAsync(returnedToken?.StartsWith("error_") == true ? returnedToken : "خطا در ورود با بازار!");
                return;
            }

            var profile = await gameApiClient.GetMyProfileAsync(returnedToken);
            if (profile != null)
            {
                gameState.Token = returnedToken;
                Preferences.Default.Set("user_token", returnedToken);

                gameState.CurrentPlayer = profile;

                await ToastService.ShowSuccessAsync("حساب کاربری با موفقیت به بازار متصل شد.");
                await Task.Delay(1500);

                Application.Current!.MainPage = new AppShell();
            }
            else
            {
                await ToastService.ShowErrorAsync("خطا در دریافت اطلاعات کاربری از سرور!");
            }
        }
        catch (TaskCanceledException)
        {
            await ToastService.ShowInfoAsync("عملیات ورود لغو شد.");
        }
        catch (Exception ex)
        {
            await ToastService.ShowErrorAsync("خطا در ارتباط با کافه‌بازار!");
            System.Console.WriteLine("Bazaar Auth Error: " + ex.Message);
        }
    }

    /// <summary>
    /// Same steps as the other disconnect: both remove the one shared session token, not only this
    /// provider's link.
    /// </summary>
    private async void OnDisconnectBazaarClicked(object sender, EventArgs e)
    {
        bool confirm = await AlertService.ShowCustomAlertAsync("خروج از حساب بازار", "آیا مطمئن هستید که می‌خواهید از این حساب خارج شوید؟ با خروج، به صفحه شروع باز می‌گردید.", "بله، خروج", "انصراف", "#C9973B");

        if (!confirm) return;

        Preferences.Default.Remove("user_token");
        gameState.Token = string.Empty;
        gameState.CurrentPlayer = null;

        Application.Current!.MainPage = new AppShell();
    }

    // ==========================================================
    // Navigation & Interactions
    // ==========================================================
    private async void OnBackTapped(object? sender, EventArgs e)
    {
        await NavigationHelper.GoBackAsync();
    }

    private void OpenAvatarPickerTapped(object sender, EventArgs e)
    {
        avatarSelectionOverlay.IsVisible = true;
    }

    private void CloseAvatarPickerTapped(object sender, EventArgs e)
    {
        avatarSelectionOverlay.IsVisible = false;
        // Clearing the selection lets the same avatar be picked again next time, because the
        // selection event fires only when the selection changes.
        avatarsCollectionView.SelectedItem = null;
    }

    private void OnAvatarSelected(object sender, SelectionChangedEventArgs e)
    {
        // Clearing the selection brings this handler back with an empty selection, and the null
        // check ignores it.
        var selectedPath = e.CurrentSelection.FirstOrDefault() as string;

        if (selectedPath != null)
        {
            string filename = Path.GetFileName(selectedPath);
            // Only the file name is stored on the player, so folder/hero.png becomes hero.png,
            // while the image shows the full path. Nothing reaches the server until save.
            gameState.CurrentPlayer!.Avatar = filename;
            avatarImage.Source = selectedPath;
            CloseAvatarPickerTapped(sender, e);
        }
    }

    private void OnNameEditingCompleted(object? sender, EventArgs e)
    {
        // Blank input is reset to the player's stored name. Otherwise the trimmed name is stored
        // locally, and it is sent only on save.
        if (!string.IsNullOrWhiteSpace(playerNameEntry.Text))
            gameState.CurrentPlayer!.Name = playerNameEntry.Text.Trim();
        else
            playerNameEntry.Text = gameState.CurrentPlayer!.Name;
    }

    // ==========================================================
    // Save Action
    // ==========================================================
    private async void OnSaveChangesClicked(object? sender, EventArgs e)
    {
        var newName = playerNameEntry.Text?.Trim();

        if (string.IsNullOrWhiteSpace(newName))
        {
            await ToastService.ShowErrorAsync("نام کاربری نمی‌تواند خالی باشد.");
            return;
        }

        // Length is counted on the trimmed name in UTF-16 chars: "ab" fails, "abc" passes, and a
        // 16-character name fails.
        if (newName.Length < 3 || newName.Length > 15)
        {
            await ToastService.ShowErrorAsync("نام کاربری باید بین ۳ تا ۱۵ کاراکتر باشد.");
            return;
        }

        // Accepts only ASCII letters and digits plus the listed character ranges, so spaces and
        // symbols fail.
        if (!System.Text.RegularExpressions.Regex.IsMatch(newName, @"^[a-zA-Z0-9آ-یپچگژفیلم]+$"))
        {
            await ToastService.ShowErrorAsync("نام کاربری نباید شامل کاراکترهای خاص یا فاصله باشد.");
            return;
        }

        // Snapshots the name and avatar so the catch can undo edits made by OnNameEditingCompleted
        // and OnAvatarSelected.
        var originalName = gameState.CurrentPlayer!.Name;
        var originalAvatar = gameState.CurrentPlayer.Avatar;

        SetLoading(true);

        try
        {
            var request = new UpdateProfileRequest
            {
                Name = newName,
                Avatar = gameState.CurrentPlayer.Avatar,
                Token = gameState.Token
            };

            // Replaces the player with the server's response; any exception jumps to the rollback.
            gameState.CurrentPlayer = await gameApiClient.UpdateProfileAsync(request);

            SetLoading(false);
            await ToastService.ShowSuccessAsync("پروفایل با موفقیت ذخیره شد ✔️");

            await Task.Delay(300);
            await NavigationHelper.GoBackAsync();
        }
        catch
        {
            // Restores the snapshot and then refreshes every profile control from it.
            gameState.CurrentPlayer.Name = originalName;
            gameState.CurrentPlayer.Avatar = originalAvatar;
            LoadUserProfile();

            SetLoading(false);
            await ToastService.ShowErrorAsync("خطا در ذخیره‌سازی. لطفاً دوباره تلاش کنید.");
        }
    }

    private void SetLoading(bool isLoading)
    {
        // The overlay covers the page and the button is disabled, which blocks a second save while
        // one is running.
        loadingOverlay.IsVisible = isLoading;
        saveButton.IsEnabled = !isLoading;
    }

    protected override bool OnBackButtonPressed()
    {
        // Sends the hardware back button through the same helper as the on-screen back tap;
        // returning true stops the default back handling.
        OnBackTapped(this, EventArgs.Empty);
        return true;
    }
}
