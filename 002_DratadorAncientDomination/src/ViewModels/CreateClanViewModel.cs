/*
 * Backs the clan-creation form. The properties bound to the form hold the name, bio, minimum
 * trophies, join setting and chosen logo. CreateClanAsync checks them in order: existing
 * membership, name, bio length, trophy range, then a 50-gem cost. Each failed check shows an error
 * toast and returns before any request is sent. On success it sends a CreateClanDto with the
 * stored user token, updates the shared GameState player locally and navigates back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Storage;

namespace Dratador.AncientDomination.ViewModels;

public partial class CreateClanViewModel : ObservableObject
{
    private readonly IClanApiService _clanApiService;
    private readonly ClanSignalRService _clanSignalRService;
    private readonly GameState _gameState;
    
    /// <summary>
    /// Read from preferences on every access; it yields an empty string when no token is stored.
    /// </summary>
    private string PlayerToken => Preferences.Default.Get("user_token", string.Empty);

    [ObservableProperty] private string createClanName;
    [ObservableProperty] private string createClanBio;
    [ObservableProperty] private int createClanMinTrophies;
    [ObservableProperty] private string createClanJoinSettingText = "Open";
    
    [ObservableProperty]
    private string selectedFlagIcon;

    public List<string> AvailableLogos { get; set; }

    public CreateClanViewModel(IClanApiService clanApiService, ClanSignalRService clanSignalRService, GameState gameState)
    {
        _clanApiService = clanApiService;
        _clanSignalRService = clanSignalRService;
        _gameState = gameState;

        // Logo choices are the ClanLogo enum names, so the first enum value becomes the default
        // selection and ClanLogo needs at least one value.
        AvailableLogos = System.Enum.GetValues<ClanLogo>().Select(l => l.ToString()).ToList();
        SelectedFlagIcon = AvailableLogos[0];
    }

    public string SelectedFlagEmoji => ClanLogoHelper.GetEmojiFromString(SelectedFlagIcon);

    /// <summary>
    /// SelectedFlagEmoji is computed and has no backing field, so this generated hook raises its
    /// change notification whenever the selected icon changes.
    /// </summary>
    partial void OnSelectedFlagIconChanged(string value) => OnPropertyChanged(nameof(SelectedFlagEmoji));

    [RelayCommand]
    public async Task CreateClanAsync()
    {
        // ۱. جلوگیری از ساخت کلن توسط عضوی که قبلا کلن دارد
        if (_gameState.CurrentPlayer != null && !string.IsNullOrEmpty(_gameState.CurrentPlayer.ClanId))
        {
            await ToastService.ShowErrorAsync("شما در حال حاضر عضو یک اتحاد هستید.");
            return;
        }

        // ۲. Name Validation
        string trimmedName = CreateClanName?.Trim();
        if (string.IsNullOrWhiteSpace(trimmedName))
        {
            await ToastService.ShowErrorAsync("نام اتحاد نمی‌تواند خالی باشد.");
            return;
        }
        // The length is measured after trimming, so "  ab  " counts as 2 characters and is
        // rejected.
        if (trimmedName.Length < 3 || trimmedName.Length > 20)
        {
            await ToastService.ShowErrorAsync("نام اتحاد باید بین ۳ تا ۲۰ کاراکتر باشد.");
            return;
        }
        // Allows Latin letters, digits, whitespace, underscore and a Persian letter range; any
        // other character, such as a hyphen, fails the match.
        if (!Regex.IsMatch(trimmedName, @"^[a-zA-Z0-9آ-یپچگژفیلم\s_]+$"))
        {
            await ToastService.ShowErrorAsync("نام اتحاد فقط می‌تواند شامل حروف، اعداد، فاصله و خط تیره باشد.");
            return;
        }

        // ۳. کوتاه کردن و محدود کردن توضیحات/شعار بر اساس UI
        string trimmedBio = CreateClanBio?.Trim();
        // A null bio passes here and is sent as an empty string in the DTO.
        if (trimmedBio != null && trimmedBio.Length > 100)
        {
            await ToastService.ShowErrorAsync("شعار اتحاد نمی‌تواند بیشتر از ۱۰۰ کاراکتر باشد.");
            return;
        }

        // ۴. Trophies Validation
        if (CreateClanMinTrophies < 0 || CreateClanMinTrophies > 100000)
        {
            await ToastService.ShowErrorAsync("حداقل امتیاز برای عضویت باید بین ۰ تا ۱۰۰,۰۰۰ باشد.");
            return;
        }

        // ۵. Cost Validation (50 Gems)
        if (_gameState.CurrentPlayer != null && _gameState.CurrentPlayer.Gems < 50)
        {
            await ToastService.ShowErrorAsync("الماس کافی برای ساخت اتحاد ندارید. ۵۰ الماس نیاز است.");
            return;
        }

        ClanJoinSetting joinSetting = ClanJoinSetting.Open;
        // Any text other than "Closed" or "InviteOnly", including the default "Open" or null,
        // leaves the setting as Open.
        switch (CreateClanJoinSettingText)
        {
            case "Closed": joinSetting = ClanJoinSetting.Closed; break;
            case "InviteOnly": joinSetting = ClanJoinSetting.InviteOnly; break;
        }

        var dto = new CreateClanDto
        {
            Name = trimmedName,
            Bio = trimmedBio ?? string.Empty,
            MinTrophies = CreateClanMinTrophies,
            JoinSetting = joinSetting,
            FlagIcon = SelectedFlagIcon
        };

        var createdClan = await _clanApiService.CreateClanAsync(PlayerToken, dto);

        // A null result skips the state update and navigation, so the form stays open and shows no
        // message from this method.
        if (createdClan != null)
        {
            if (_gameState.CurrentPlayer != null)
            {
                // Setting ClanId makes the first check block a second creation, and the 50 gems
                // are taken from the local state only.
                _gameState.CurrentPlayer.ClanId = createdClan.Id;
                _gameState.CurrentPlayer.Gems -= 50;
            }
            
            await ToastService.ShowSuccessAsync("اتحاد با موفقیت ساخته شد (۵۰ جم کسر شد)");
            await NavigationHelper.GoBackAsync();
        }
    }
    /// <summary>
    /// Bound from the UI with a string parameter, which the switch in CreateClanAsync later maps to
    /// a ClanJoinSetting.
    /// </summary>
    [RelayCommand]
    public void SetCreateClanJoinSetting(string setting)
    {
        CreateClanJoinSettingText = setting;
    }
}
