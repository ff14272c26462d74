/*
 * Backs a two-tab settings screen. The profile view shows the player's name, tag, avatar and win
 * and loss counts, and the settings view holds the music, sound and haptics switches and the
 * account-link controls. Before reading Session.ActiveProgress, each step reloads the session with
 * Session.LoadSession. Each edit writes back to that progress, stamps LastSyncTime and
 * CloudSaveTime with the same value, then calls Session.SaveSession. The tab flag and the three
 * toggle flags are shared by the tab handlers, the style updater and the switch handlers, while
 * the loading and avatar overlays decide what the back button does.
 */
using Dratador.AncientDomination.Data;
using Dratador.AncientDomination.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dratador.AncientDomination.Pages;

public partial class SettingsPage : ContentPage
{
    /// <summary>
    /// Bundled avatars are addressed by position, so a stored avatar of "0" shows avatar_01.png and
    /// "39" shows avatar_40.png. Reordering this list changes the picture behind every saved index.
    /// </summary>
    private static readonly List<string> AvatarFiles = new()
    {
        "avatar_01.png", "avatar_02.png", "avatar_03.png", "avatar_04.png", "avatar_05.png",
        "avatar_06.png", "avatar_07.png", "avatar_08.png", "avatar_09.png", "avatar_10.png",
        "avatar_11.png", "avatar_12.png", "avatar_13.png", "avatar_14.png", "avatar_15.png",
        "avatar_16.png", "avatar_17.png", "avatar_18.png", "avatar_19.png", "avatar_20.png",
        "avatar_21.png", "avatar_22.png", "avatar_23.png", "avatar_24.png", "avatar_25.png",
        "avatar_26.png", "avatar_27.png", "avatar_28.png", "avatar_29.png", "avatar_30.png",
        "avatar_31.png", "avatar_32.png", "avatar_33.png", "avatar_34.png", "avatar_35.png",
        "avatar_36.png", "avatar_37.png", "avatar_38.png", "avatar_39.png", "avatar_40.png"
    };

    /// <summary>
    /// Starts true, so the profile tab is styled as selected and its content is shown before any
    /// tap.
    /// </summary>
    private bool _isProfileTab = true;
    /// <summary>
    /// These three flags mirror the service flags and are overwritten from the services by
    /// LoadSettingsAsync.
    /// </summary>
    private bool _isMusicOn = true;
    private bool _isSoundOn = true;
    private bool _isHapticsOn = true;

    private const string ApiBaseUrl = "https://game.example";

    public SettingsPage()
    {
        InitializeComponent();
        // Needs the named tab elements, so it must come after InitializeComponent.
        UpdateTabsStyle();
        ApplyAudioAndHapticsSettings();
        // The task is discarded. Here Handler is normally not yet attached, so the service lookups
        // inside yield null and the account controls stay hidden until OnAppearing loads again.
        _ = LoadSettingsAsync();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // Reloads on every appearance so the name, avatar and switches reflect changes made while
        // the page was away.
        await LoadSettingsAsync();
        LoadStats();
        
        // The HUD refresh and music start are wrapped because an exception escaping this async
        // void override would not be caught anywhere else.
        try
        {
            if (TopHud != null)
            {
                await TopHud.HandleSyncAndRefreshAsync(profileBtn: true);
                await TopHud.RefreshResourcesAsync();
            }
            if (MusicService.Instance.IsEnabled)
            {
                MusicService.Instance.TryPlayBgm();
            }
        }
        catch { }
    }

    /// <summary>
    /// Every branch returns true, so the system back action never pops this page itself. While
    /// loading, back is ignored. An open avatar picker is closed. Otherwise a new MainMenuPage is
    /// pushed on top.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        try
        {
            if (loadingOverlay.IsVisible) return true;
            if (avatarSelectionOverlay.IsVisible)
            {
                avatarSelectionOverlay.IsVisible = false;
                return true;
            }

            _ = Navigation.PushAsync(new MainMenuPage());
            return true;
        }
        catch { return true; }
    }

    private async Task LoadSettingsAsync()
    {
        Session.LoadSession();
        var progress = Session.ActiveProgress;
        if (progress != null)
        {
            // A null name shows a placeholder, while an empty string is kept as is.
            playerNameEntry.Text = progress.PlayerName ?? "؟";
            // An empty or whitespace tag falls back to "#hg1234", and Save later writes whatever
            // this label shows back into the progress.
            playerTagLabel.Text = string.IsNullOrWhiteSpace(progress.PlayerTag) ? "#hg1234" : progress.PlayerTag;
            LoadAvatarImage(progress.PlayerAvatar);
        }

        _isMusicOn = MusicService.Instance.IsEnabled;
        _isSoundOn = SfxService.Instance.IsEnabled;
        _isHapticsOn = HapticsService.Instance.IsEnabled;

        // Setting IsToggled raises the Toggled handlers below when the value changes, which write
        // the same value back to the services.
        MusicSwitch.IsToggled = _isMusicOn;
        SoundSwitch.IsToggled = _isSoundOn;
        HapticsSwitch.IsToggled = _isHapticsOn;

        var verifyService = Handler?.MauiContext?.Services.GetService<IVerifyService>();
        var bazaarService = Handler?.MauiContext?.Services.GetService<IBazaarBillingService>();

        // Every account element is hidden first, so each call starts from the same state and the
        // blocks below only turn on what applies.
        lblEhrazkonStatus.IsVisible = false;
        btnDisconnectEhrazkon.IsVisible = false;
        btnBazaar.IsVisible = false;
        btnDisconnectBazaar.IsVisible = false;
        lblBazaarStatus.IsVisible = false;

        // When no verify service resolves, btnEhrazkon keeps whatever visibility it already had.
        if (verifyService != null)
        {
            btnEhrazkon.IsVisible = false;
            if (verifyService.IsActive)
            {
                lblEhrazkonStatus.Text = "✅ اتصال احرازکن فعال است";
                lblEhrazkonStatus.IsVisible = true;
                btnDisconnectEhrazkon.IsVisible = true;
            }
            else
            {
                btnEhrazkon.IsVisible = true;
            }
        }

        // This block runs after the verify block on purpose: it disables the verify button and
        // hides its disconnect button even if the verify block just showed it.
        if (bazaarService != null)
        {
            btnEhrazkon.IsEnabled = false;
            btnBazaar.IsVisible = false;
            lblBazaarStatus.Text = "✅ اشتراک ویژه بازار هوشمند فعال است";
            lblBazaarStatus.IsVisible = true;
            btnDisconnectBazaar.IsVisible = true;
            btnDisconnectEhrazkon.IsVisible = false;
        }
    }

    /// <summary>
    /// A string tap parameter wins, where "Profile" picks the profile tab and any other string
    /// picks settings. Without one, the sender's StyleId decides, and other senders change nothing.
    /// </summary>
    private void OnTabTapped(object? sender, EventArgs e)
    {
        if (e is TappedEventArgs te && te.Parameter is string paramTyped)
        {
            _isProfileTab = paramTyped == "Profile";
            UpdateTabsStyle();
            SwitchContentView();
        }
        else if (sender is Border b2 && b2.StyleId == "TabProfile")
        {
            _isProfileTab = true;
            UpdateTabsStyle();
            SwitchContentView();
        }
        else if (sender is Border b3 && b3.StyleId == "TabSettings")
        {
            _isProfileTab = false;
            UpdateTabsStyle();
            SwitchContentView();
        }
    }

    /// <summary>
    /// The two tabs always get opposite states, applied to the border, icon and label of each.
    /// </summary>
    private void UpdateTabsStyle()
    {
        var profileState = _isProfileTab ? "Selected" : "Normal";
        var settingsState = _isProfileTab ? "Normal" : "Selected";
        VisualStateManager.GoToState(TabProfile, profileState);
        VisualStateManager.GoToState(TabProfileIcon, profileState);
        VisualStateManager.GoToState(TabProfileLabel, profileState);
        VisualStateManager.GoToState(TabSettings, settingsState);
        VisualStateManager.GoToState(TabSettingsIcon, settingsState);
        VisualStateManager.GoToState(TabSettingsLabel, settingsState);
    }

    private void SwitchContentView()
    {
        ProfileScrollView.IsVisible = _isProfileTab;
        SettingsView.IsVisible = !_isProfileTab;
    }

    /// <summary>
    /// Called after LoadSettingsAsync has already reloaded the session. With no progress, the
    /// labels keep their previous text.
    /// </summary>
    private void LoadStats()
    {
        try
        {
            var progress = Session.ActiveProgress;
            if (progress != null)
            {
                winsLabel.Text = progress.Wins.ToString();
                lossesLabel.Text = progress.Losses.ToString();
            }
        }
        catch { }
    }

    private void LoadAvatarImage(string? avatarFileName)
    {
        if (string.IsNullOrWhiteSpace(avatarFileName))
        {
            // The string converts to an ImageSource implicitly, and an absolute non-file URI
            // becomes a remote image.
            avatarImage.Source = $"{ApiBaseUrl}/images/avatars/avatar_01.png";
            return;
        }

        if (int.TryParse(avatarFileName, out var localIndex))
        {
            if (localIndex >= 0 && localIndex < AvatarFiles.Count)
            {
                avatarImage.Source = ImageSource.FromFile(AvatarFiles[localIndex]);
            }
            else
            {
                avatarImage.Source = $"{ApiBaseUrl}/images/avatars/avatar_01.png";
            }
        }
        else if (avatarFileName.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                 avatarFileName.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            avatarImage.Source = ImageSource.FromUri(new Uri(avatarFileName));
        }
        else
        {
            if (!avatarFileName.StartsWith("/", StringComparison.Ordinal))
            {
                // A bare name such as "hero.png" becomes "/images/avatars/hero.png", while
                // "/custom/x.png" keeps its own folder.
                avatarFileName = "/images/avatars/" + avatarFileName;
            }
            // Leading slashes are trimmed so joining with the base URL and "/" never gives a
            // double slash.
            avatarImage.Source = $"{ApiBaseUrl}/{avatarFileName.TrimStart('/')}";
        }
    }

    /// <summary>
    /// Only the name and tag are written. Without an active progress nothing is saved and no sound,
    /// vibration or alert follows.
    /// </summary>
    private async void OnSaveChangesClicked(object? sender, EventArgs e)
    {
        Session.LoadSession();
        var progress = Session.ActiveProgress;
        if (progress != null)
        {
            progress.PlayerName = playerNameEntry.Text;
            progress.PlayerTag = playerTagLabel.Text;
            progress.LastSyncTime = DateTime.Now;

            Session.CurrentUserData.CloudSaveTime = progress.LastSyncTime;
            Session.SaveSession();

            SfxService.Instance.Play(GameSfxType.MenuButton);
            HapticsService.Instance.Impact();
            await DisplayAlertAsync("موفقیت", "تغییرات با موفقیت ذخیره شد.", "باشه");
        }
    }
    private void OpenAvatarPickerTapped(object? sender, EventArgs e)
    {
        avatarSelectionOverlay.IsVisible = true;
    }

    private void CloseAvatarPickerTapped(object? sender, EventArgs e)
    {
        avatarSelectionOverlay.IsVisible = false;
    }

    /// <summary>
    /// Expects the picker items to be ints, and any other type or an empty selection does nothing.
    /// Clearing SelectedItem at the end raises this event again with an empty selection, which that
    /// check ignores.
    /// </summary>
    private async void OnAvatarSelected(object? sender, SelectionChangedEventArgs e)
    {
        if (e.CurrentSelection.FirstOrDefault() is int selectedIndex)
        {
            // Stored as text so that LoadAvatarImage takes its index branch, e.g. selection 3 is
            // saved as "3" and shows avatar_04.png.
            var avatarFileName = selectedIndex.ToString();
            SfxService.Instance.Play(GameSfxType.MenuButton);
            loadingOverlay.IsVisible = true;

            Session.LoadSession();
            var progress = Session.ActiveProgress;
            if (progress != null)
            {
                progress.PlayerAvatar = avatarFileName;
                // The index is kept in both progress and user data, with one timestamp copied into
                // both.
                Session.CurrentUserData.AvatarIndex = selectedIndex;
                progress.LastSyncTime = DateTime.Now;

                Session.CurrentUserData.CloudSaveTime = progress.LastSyncTime;
                Session.SaveSession();
            }

            // Keeps the loading overlay up for a quarter second so the change is visible before
            // the picker closes.
            await Task.Delay(250);
            LoadAvatarImage(avatarFileName);
            loadingOverlay.IsVisible = false;
            avatarSelectionOverlay.IsVisible = false;
            ((CollectionView)sender!).SelectedItem = null;
        }
    }

    private void OnMusicToggled(object? sender, ToggledEventArgs e)
    {
        _isMusicOn = e.Value;
        // The service is updated before play or pause, so TryPlayBgm sees the new enabled state.
        MusicService.Instance.IsEnabled = _isMusicOn;
        if (_isMusicOn) MusicService.Instance.TryPlayBgm();
        else MusicService.Instance.Pause();
    }

    private void OnSoundToggled(object? sender, ToggledEventArgs e)
    {
        _isSoundOn = e.Value;
        SfxService.Instance.IsEnabled = _isSoundOn;
        // A click plays only when sound is turned on, confirming the change, while turning it off
        // stays silent.
        if (_isSoundOn) SfxService.Instance.Play(GameSfxType.Click);
    }

    private void OnHapticsToggled(object? sender, ToggledEventArgs e)
    {
        _isHapticsOn = e.Value;
        HapticsService.Instance.IsEnabled = _isHapticsOn;
        // Like the sound switch, vibrates once only when haptics are enabled.
        if (_isHapticsOn) HapticsService.Instance.Impact();
    }

    /// <summary>
    /// The player's name is passed as a hint to the authorization. On success the verify result is
    /// applied to the progress and saved before the page reloads, so the controls show the
    /// connected state.
    /// </summary>
    private async void OnConnectEhrazkonClicked(object? sender, EventArgs e)
    {
        var verifyService = Handler?.MauiContext?.Services.GetService<IVerifyService>();
        if (verifyService != null)
        {
            loadingOverlay.IsVisible = true;
            string? playerHint = Session.ActiveProgress?.PlayerName;
            var res = await verifyService.StartAuthorizationAsync(playerHint);
            // Hidden before either alert, so the alert is not covered by the overlay.
            loadingOverlay.IsVisible = false;
            if (res.Success)
            {
                if (verifyService is EhrazkonVerifyService ev && Session.ActiveProgress != null)
                {
                    ev.ApplyProgressToSession(Session.ActiveProgress);
                    Session.SaveSession();
                }
                await LoadSettingsAsync();
                LoadStats();
                await DisplayAlertAsync("موفقیت", res.Message, "باشه");
            }
            else
            {
                await DisplayAlertAsync("پیام احرازکن", res.Message, "باشه");
            }
        }
    }

    /// <summary>
    /// Asks first, and declining changes nothing. Only an EhrazkonVerifyService instance is stopped
    /// and applied to the session, while other implementations just reload the page.
    /// </summary>
    private async void OnDisconnectEhrazkonClicked(object? sender, EventArgs e)
    {
        bool confirm = await DisplayAlertAsync("خروج", "آیا مطمئن هستید که می\u200Cخواهید از احرازکن خارج شوید؟", "بله", "خیر");
        if (confirm)
        {
            loadingOverlay.IsVisible = true;
            var verifyService = Handler?.MauiContext?.Services.GetService<IVerifyService>();
            if (verifyService is EhrazkonVerifyService ev)
            {
                ev.StopAuthorization();
                if (Session.ActiveProgress != null)
                {
                    ev.ApplyProgressToSession(Session.ActiveProgress);
                    Session.SaveSession();
                }
            }
            loadingOverlay.IsVisible = false;
            await LoadSettingsAsync();
            LoadStats();
        }
    }

    /// <summary>
    /// After confirmation, the worker is disconnected only when it reports Logged, but LogoutLocal
    /// always runs. The page and HUD then reload to show the signed-out state.
    /// </summary>
    private async void OnDisconnectBazaarClicked(object? sender, EventArgs e)
    {
        bool confirm = await DisplayAlertAsync("قطع اتصال سرور", "آیا مطمئن هستید که می\u200Cخواهید از سرور بازار خارج شوید؟ در صورت ورود مجدد، داده\u200Cهای خود را از پشتیبان سرور بازیابی خواهید کرد.", "بله", "خیر");
        if (confirm)
        {
            loadingOverlay.IsVisible = true;
            var worker = Session.Worker;
            if (worker != null && worker.State == WorkerState.Logged)
            {
                worker.Disconnect();
            }
            Session.LogoutLocal();
            loadingOverlay.IsVisible = false;
            await LoadSettingsAsync();
            LoadStats();
            try
            {
                if (TopHud != null)
                {
                    await TopHud.HandleSyncAndRefreshAsync(profileBtn: true);
                    await TopHud.RefreshResourcesAsync();
                }
            }
            catch { }
        }
    }
}
