/*
 * Drives the clan screen. If the player has no clan, it loads a paged list of searchable clans and
 * the player's own join requests. If the player has one, it loads the clan, its members, join
 * requests, chat and league history into bindable collections. User actions become calls on the
 * clan REST service or the clan SignalR connection, and most commands then reload the clan through
 * LoadClanAsync. Real-time events subscribed in the constructor are marshalled to the main thread
 * and patch ChatMessages and MemberList in place. HasClan gates ActiveTab, so HasClan must be set
 * before the tab is switched. The shared GameState player is read for id and name and is written
 * locally after creating, joining, leaving or donating.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace Dratador.AncientDomination.ViewModels;

public partial class ClanViewModel : ObservableObject
{
    /// <summary>
    /// Clan REST service; every call that needs the player's identity passes PlayerToken, read
    /// fresh from preferences on each access.
    /// </summary>
    private readonly IClanApiService _clanApiService;
    /// <summary>
    /// Real-time clan connection: commands send through it, and the constructor subscribes to its
    /// events to update the collections below.
    /// </summary>
    private readonly ClanSignalRService _clanSignalRService;
    /// <summary>
    /// Shared player state, also read and written by other screens; CurrentPlayer may be null, and
    /// most commands check for that before using it.
    /// </summary>
    private readonly GameState _gameState;
    /// <summary>
    /// Used to load a match before navigating to the board, to refetch the profile after joining,
    /// and to build the player profile view model.
    /// </summary>
    private readonly GameApiClient _gameApiClient;

    /// <summary>
    /// Set by LoadClanAsync and cleared on leave or delete together with HasClan; commands that
    /// dereference CurrentClan! are all guarded by HasClan or a null check first.
    /// </summary>
    [ObservableProperty]
    private ClanDetailDto? currentClan;

    /// <summary>
    /// Drives the ActiveTab redirect and guards the chat, coin and battle commands; set true only
    /// after a clan loads successfully.
    /// </summary>
    [ObservableProperty]
    private bool hasClan;

    /// <summary>
    /// True only when the loaded clan's LeaderId equals the current player's id; false when there
    /// is no current player.
    /// </summary>
    [ObservableProperty]
    private bool isLeader;

    /// <summary>
    /// Computed as the negation of IsLeader, so a co-leader is also IsMember.
    /// </summary>
    [ObservableProperty]
    private bool isMember;

    /// <summary>
    /// True when the player's own entry in the member list has the Leader or CoLeader role; it
    /// decides the per-row kick and role-change flags.
    /// </summary>
    [ObservableProperty]
    private bool canManageClan;

    [ObservableProperty]
    private string? createClanName;

    [ObservableProperty]
    private string? createClanUsername;

    [ObservableProperty]
    private string? createClanBio;

    /// <summary>
    /// Accepted by CreateClanAsync only in the range 0 to 100000 inclusive.
    /// </summary>
    [ObservableProperty]
    private int createClanMinTrophies;

    /// <summary>
    /// Shared busy flag; both load-more commands return at once while it is set, which keeps page
    /// fetches from overlapping and shifting the skip counters twice.
    /// </summary>
    [ObservableProperty]
    private bool isLoading;

    [ObservableProperty]
    private string? chatInputText;

    [ObservableProperty]
    private string? searchQuery;

    /// <summary>
    /// Null means no join-setting filter; SetSearchJoinSetting maps the "All" choice to null.
    /// </summary>
    [ObservableProperty]
    private ClanJoinSetting? searchJoinSetting;

    /// <summary>
    /// The player's outgoing join requests; filled only on the no-clan path of InitializeAsync and
    /// after cancelling one.
    /// </summary>
    public ObservableCollection<MyJoinRequestDto> MyRequests { get; } = new();
    /// <summary>
    /// Cleared and refilled on each successful LoadClanAsync.
    /// </summary>
    public ObservableCollection<ClanLeagueHistoryDto> LeagueHistory { get; } = new();
    /// <summary>
    /// Raw text from the coin-request entry, parsed only on confirm; OpenRequestCoinModal resets it
    /// to "100" each time.
    /// </summary>
    [ObservableProperty]
    private string coinRequestAmountText = "100";

    /// <summary>
    /// Turned into an enum in CreateClanAsync: "Closed" and "InviteOnly" map to those settings, and
    /// any other text becomes Open.
    /// </summary>
    [ObservableProperty]
    private string createClanJoinSettingText = "Open";
    /// <summary>
    /// Starts on Search, the only tab allowed before a clan is loaded.
    /// </summary>
    private string _activeTab = "Search";

    /// <summary>
    /// Profile, Chat and Members need a clan: while HasClan is false, a request for any of them is
    /// stored as "Search". For example, binding "Chat" before LoadClanAsync finishes leaves the tab
    /// on Search.
    /// </summary>
    public string ActiveTab
    {
        get => _activeTab;
        set
        {
            // Ensure activeTab matches current state
            if (value == "Profile" || value == "Chat" || value == "Members")
            {
                if (!HasClan)
                {
                    value = "Search";
                }
            }
            
            // SetProperty raises the change notification only when the stored value actually
            // differs.
            SetProperty(ref _activeTab, value);
        }
    }

    /// <summary>
    /// Returns the token of the player WITHOUT logging in.
    /// </summary>
    private string PlayerToken => Preferences.Default.Get("user_token", string.Empty);
    /// <summary>
    /// Display name sent with chat messages, coin requests and reports; a fixed fallback name is
    /// used when no player is loaded.
    /// </summary>
    private string PlayerName => _gameState.CurrentPlayer?.Name ?? "بازیکن";

    /// <summary>
    /// Kept oldest first: the first page is added in ascending time order, and older pages are
    /// inserted at index 0.
    /// </summary>
    public ObservableCollection<ClanMessage> ChatMessages { get; } = new();
    public ObservableCollection<ClanSummaryDto> SearchResults { get; } = new();
    /// <summary>
    /// Each member wrapped with per-row permission flags computed in LoadClanAsync; the presence
    /// events below update IsOnline on these wrappers.
    /// </summary>
    public ObservableCollection<ClanMemberWrapper> MemberList { get; } = new();
    /// <summary>
    /// Pending requests to join the loaded clan, replaced on every LoadClanAsync.
    /// </summary>
    public ObservableCollection<ClanJoinRequest> JoinRequests { get; } = new();

    public ClanViewModel(IClanApiService clanApiService, ClanSignalRService clanSignalRService, GameState gameState, GameApiClient gameApiClient)
    {
        _clanApiService = clanApiService;
        _clanSignalRService = clanSignalRService;
        _gameState = gameState;
        _gameApiClient = gameApiClient;

        // HasClan is still false here, so the setter keeps "Search" whatever else is chosen.
        ActiveTab = "Search";
        HasClan = false;

        // SignalR events can arrive off the UI thread, so each handler queues its collection
        // changes onto the main thread; bound ObservableCollections must be changed there.
        _clanSignalRService.OnMessageReceived += (message) =>
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // IsMine is worked out on each client by comparing the sender id with the local
                // player's id, so the same message renders as mine for only one player.
                message.IsMine = message.SenderId == _gameState.CurrentPlayer?.Id;
                ChatMessages.Add(message);
            });
        };

        _clanSignalRService.OnUserOnlineStatusChanged += (userId, isOnline) =>
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // An id that is not in the current member list is ignored.
                var member = MemberList.FirstOrDefault(m => m.UserId == userId);
                if (member != null)
                {
                    member.IsOnline = isOnline;
                }
            });
        };

        // A full snapshot of who is online: every member whose id is missing from the list is set
        // offline, not just left unchanged.
        _clanSignalRService.OnReceiveOnlineUsers += (userIds) =>
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                foreach (var member in MemberList)
                {
                    member.IsOnline = userIds.Contains(member.UserId);
                }
            });
        };

        // Direct one-to-one challenge: the accept/decline alert runs on the main thread, and the
        // result is sent back with the challenger id and the local player id.
        _clanSignalRService.OnReceiveChallenge += async (challengerId, challengerName) =>
        {
            bool accepted = await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                return await Dratador.AncientDomination.Services.AlertService.ShowCustomAlertAsync("مبارزه دوستانه", $"{challengerName} شما را به مبارزه دعوت کرده است!", "قبول", "رد", "#C9973B");
            });

            // The answer is sent in both cases, so the challenger always receives an
            // OnChallengeResponse.
            await _clanSignalRService.RespondChallengeAsync(challengerId, _gameState.CurrentPlayer.Id, accepted);
        };

        // Acceptance with a match id loads that match and opens the game board; a missing match
        // shows an error toast. A decline shows a toast only when the responder is someone else,
        // so the player who declined sees nothing.
        _clanSignalRService.OnChallengeResponse += async (responderId, accepted, matchId) =>
        {
            if (accepted && !string.IsNullOrEmpty(matchId))
            {
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    var match = await _gameApiClient.GetGameMatchAsync(matchId);
                    if (match != null)
                    {
                        await ToastService.ShowSuccessAsync("مبارزه قبول شد! ورود به بازی...");
                        await NavigationHelper.GoToAsync<Pages.GameBoardPage>(match);
                    }
                    else
                    {
                        await ToastService.ShowErrorAsync("خطا در بارگذاری بازی.");
                    }
                });
            }
            else if (!accepted)
            {
                if (responderId != _gameState.CurrentPlayer?.Id)
                {
                     await MainThread.InvokeOnMainThreadAsync(() =>
                     {
                         return ToastService.ShowErrorAsync("درخواست مبارزه رد شد.");
                     });
                }
            }
        };

        // Updates the coin-request message with this id: the amount is added to FulfilledAmount,
        // and the donor's name is added only once however many times they give.
        _clanSignalRService.OnCoinDonated += (messageId, donatorName, amount) =>
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                var msg = ChatMessages.FirstOrDefault(m => m.Id == messageId);
                if (msg != null)
                {
                    // For example, a request with 40 fulfilled that receives a donation of 10 now
                    // shows 50.
                    msg.FulfilledAmount += amount;
                    if (!msg.Fulfillers.Contains(donatorName))
                    {
                        msg.Fulfillers.Add(donatorName);
                    }
                    
                    int index = ChatMessages.IndexOf(msg);
                    // Taking the item out and putting it back makes bound layouts build its view
                    // again with the new amounts; a Replace with the same object keeps the old
                    // view and its old values.
                    ChatMessages.RemoveAt(index);
                    ChatMessages.Insert(index, msg); // Trigger UI update
                }
            });
        };

        // Group battle acceptance: the request message is marked accepted for every client. Only
        // the challenger and the responder then fetch the match and navigate to the board.
        _clanSignalRService.OnBattleAccepted += async (messageId, matchId, challengerId, responderId) =>
        {
            // Update message UI for everyone
            var msg = ChatMessages.FirstOrDefault(m => m.Id == messageId);
            if (msg != null)
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    msg.IsBattleAccepted = true;
                    // Same remove-and-reinsert refresh as the coin donation handler, so the row
                    // redraws with the accepted state.
                    int index = ChatMessages.IndexOf(msg);
                    ChatMessages.RemoveAt(index);
                    ChatMessages.Insert(index, msg);
                });
            }

            // If I am one of the battlers, navigate to game
            if (_gameState.CurrentPlayer?.Id == challengerId || _gameState.CurrentPlayer?.Id == responderId)
            {
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    var match = await _gameApiClient.GetGameMatchAsync(matchId);
                    if (match != null)
                    {
                        await ToastService.ShowSuccessAsync("مبارزه گروهی قبول شد! ورود به بازی...");
                        await NavigationHelper.GoToAsync<Pages.GameBoardPage>(match);
                    }
                    else
                    {
                        await ToastService.ShowErrorAsync("خطا در بارگذاری بازی.");
                    }
                });
            }
        };

        // A cancelled group battle request is removed from every client's chat; an id that is not
        // loaded is ignored.
        _clanSignalRService.OnBattleCanceled += (messageId) =>
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                var msg = ChatMessages.FirstOrDefault(m => m.Id == messageId);
                if (msg != null)
                {
                    ChatMessages.Remove(msg);
                }
            });
        };
    }

    /// <summary>
    /// Initializes the view, checks if the player has a clan, and loads data if so.
    /// </summary>
    public async Task InitializeAsync()
    {
        IsLoading = true;
        
        try
        {
            // Check if current player has a clan ID from GameState
            if (_gameState.CurrentPlayer != null && !string.IsNullOrEmpty(_gameState.CurrentPlayer.ClanId))
            {
                // On success LoadClanAsync sets HasClan and switches to Profile; if the service
                // returns null, the screen stays as it was.
                await LoadClanAsync(_gameState.CurrentPlayer.ClanId);
            }
            else
            {
                HasClan = false;
                ActiveTab = "Search";
                // SearchClansAsync first waits 1500 ms, then replaces the result list, after which
                // the player's own pending requests are fetched.
                await SearchClansAsync(); // Load the initial list of public clans
                await LoadMyRequestsAsync();
            }

        }
        finally
        {
            IsLoading = false;
        }
    }

    private async Task LoadMyRequestsAsync()
    {
        // The fetch runs on the caller's context, while the collection swap is queued to the main
        // thread and may run after this method has returned.
        var requests = await _clanApiService.GetMyJoinRequestsAsync(PlayerToken);
        MainThread.BeginInvokeOnMainThread(() =>
        {
            MyRequests.Clear();
            foreach (var r in requests) MyRequests.Add(r);
        });
    }

    [RelayCommand]
    public async Task CancelMyRequestAsync(string requestId)
    {
        IsLoading = true;
        try
        {
            if (await _clanApiService.CancelJoinRequestAsync(PlayerToken, requestId))
            {
                await LoadMyRequestsAsync();
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Fetches the details of a specific clan.
    /// </summary>
    [RelayCommand]
    public async Task LoadClanAsync(string clanId)
    {
        // An empty id drops the clan flag and forces the Search tab without calling the service.
        if (string.IsNullOrEmpty(clanId))
        {
            HasClan = false;
            ActiveTab = "Search";
            return;
        }

        IsLoading = true;
        try
        {
            // A null result leaves every property and collection untouched, including any
            // previously loaded clan.
            var clan = await _clanApiService.GetClanAsync(clanId);
            if (clan != null)
            {
                CurrentClan = clan;
                
                // Show Clan Profile automatically after joining/loading
                HasClan = true;
                // HasClan is set just above so the setter accepts "Profile" rather than
                // redirecting it to Search.
                ActiveTab = "Profile";
                
                // Set permissions based on the loaded clan data and my role
                IsLeader = _gameState.CurrentPlayer != null && clan.LeaderId == _gameState.CurrentPlayer.Id;
                IsMember = !IsLeader;
                
                // The player's own role is looked up in the member list and falls back to Member
                // when the player isn't found there.
                var myRole = clan.Members.FirstOrDefault(m => m.UserId == _gameState.CurrentPlayer?.Id)?.Role ?? ClanRole.Member;
                CanManageClan = (myRole == ClanRole.Leader || myRole == ClanRole.CoLeader);

                MemberList.Clear();
                // Per-row flags compare role enum values, so a higher value counts as outranking.
                // Kicking needs a strictly higher role, while a Leader may also change the role of
                // an equal-valued member. The player's own row can never be kicked or re-ranked.
                // Both flags are false whenever CanManageClan is false.
                foreach (var member in clan.Members)
                {
                    MemberList.Add(new ClanMemberWrapper 
                    { 
                        Member = member,
                        CanBeKicked = CanManageClan && myRole > member.Role && member.UserId != _gameState.CurrentPlayer?.Id,
                        CanChangeRole = CanManageClan && (myRole > member.Role || myRole == ClanRole.Leader) && member.UserId != _gameState.CurrentPlayer?.Id,
                        IsMe = member.UserId == _gameState.CurrentPlayer?.Id
                    });
                }

                JoinRequests.Clear();
                // A null JoinRequests from the service leaves the list empty.
                if (clan.JoinRequests != null)
                {
                    foreach (var req in clan.JoinRequests)
                    {
                        JoinRequests.Add(req);
                    }
                }

                // Join SignalR group
                if (_gameState.CurrentPlayer != null)
                {
                    // Joining the SignalR group is what lets this client receive the clan
                    // broadcasts handled in the constructor; it is skipped when no player is
                    // loaded.
                    await _clanSignalRService.JoinClanGroupAsync(clan.Id, _gameState.CurrentPlayer.Id);
                }

                // Load chat history
                _chatSkip = 0;
                // Chat paging restarts here: skip 0, take 20, and the exhausted flag is cleared so
                // LoadMoreChatMessagesAsync can page again.
                _isChatExhausted = false;
                ChatMessages.Clear();
                var messages = await _clanApiService.GetClanMessagesAsync(clan.Id, _chatSkip, _chatTake);
                if (messages != null)
                {
                    // Sorted ascending so the newest message ends up last, at the bottom of the
                    // chat.
                    foreach (var msg in messages.OrderBy(m => m.Timestamp))
                    {
                        msg.IsMine = msg.SenderId == _gameState.CurrentPlayer?.Id;
                        ChatMessages.Add(msg);
                    }
                    
                    // A short first page means nothing older exists; for example, 12 messages
                    // (fewer than 20) marks the chat exhausted.
                    if (messages.Count < _chatTake)
                    {
                        _isChatExhausted = true;
                    }
                }
                
                // Load league history
                LeagueHistory.Clear();
                // League history is loaded last, after chat, while IsLoading is still true.
                var history = await _clanApiService.GetClanLeagueHistoryAsync(clan.Id);
                if (history != null)
                {
                    foreach (var h in history) LeagueHistory.Add(h);
                }
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public void SwitchTab(string tabName)
    {
        // The setter may redirect a clan-only tab to Search. The reload below checks the requested
        // name, not the stored tab, so a redirected request does not trigger a search.
        ActiveTab = tabName;
        
        // Reload search if switching to Search tab
        if (tabName == "Search")
        {
            // The search task is started here and not awaited, so SwitchTab returns before results
            // arrive.
            SearchClansAsync();
        }
    }

    [ObservableProperty]
    private bool isRequestCoinModalVisible;

    [RelayCommand]
    public async Task GoToCreateClanPageAsync()
    {
        // Uses HasClan from the loaded screen state, whereas CreateClanAsync checks ClanId in the
        // shared game state.
        if (HasClan)
        {
            await ToastService.ShowErrorAsync("شما در حال حاضر عضو یک اتحاد هستید.");
            return;
        }

        await NavigationHelper.GoToAsync<Pages.CreateClanPage>();
    }

    [RelayCommand]
    public async Task CreateClanAsync()
    {
        // Checks run in a fixed order: existing membership, name, bio, trophies, gems, username.
        // The first failure shows a toast and returns before IsLoading is set or any request is
        // made.
        if (_gameState.CurrentPlayer != null && !string.IsNullOrEmpty(_gameState.CurrentPlayer.ClanId))
        {
            await ToastService.ShowErrorAsync("شما در حال حاضر عضو یک اتحاد هستید.");
            return;
        }

        var trimmedName = CreateClanName?.Trim();
        if (string.IsNullOrWhiteSpace(trimmedName))
        {
            await ToastService.ShowErrorAsync("نام اتحاد نمی‌تواند خالی باشد.");
            return;
        }
        // Length is counted after trimming; for example, "  ab  " becomes "ab", length 2, and is
        // rejected.
        if (trimmedName.Length < 3 || trimmedName.Length > 20)
        {
            await ToastService.ShowErrorAsync("نام اتحاد باید بین ۳ تا ۲۰ کاراکتر باشد.");
            return;
        }
        // The pattern is anchored at both ends, so the whole trimmed name must consist only of
        // characters in its set; a single character outside the set fails it.
        if (!Regex.IsMatch(trimmedName, @"^[a-zA-Z0-9آ-یپچگژفیلم\s_]+$"))
        {
            await ToastService.ShowErrorAsync("نام اتحاد فقط می‌تواند شامل حروف، اعداد، فاصله و خط تیره باشد.");
            return;
        }

        var trimmedBio = CreateClanBio?.Trim();
        // A null bio passes and is sent as an empty string.
        if (trimmedBio != null && trimmedBio.Length > 100)
        {
            await ToastService.ShowErrorAsync("شعار اتحاد نمی‌تواند بیشتر از ۱۰۰ کاراکتر باشد.");
            return;
        }

        if (CreateClanMinTrophies < 0 || CreateClanMinTrophies > 100000)
        {
            await ToastService.ShowErrorAsync("حداقل امتیاز برای عضویت باید بین ۰ تا ۱۰۰,۰۰۰ باشد.");
            return;
        }

        // The 50-gem check is skipped when no player is loaded; on success the same 50 is
        // subtracted locally below.
        if (_gameState.CurrentPlayer != null && _gameState.CurrentPlayer.Gems < 50)
        {
            await ToastService.ShowErrorAsync("الماس کافی برای ساخت اتحاد ندارید. ۵۰ الماس نیاز است.");
            return;
        }

        var trimmedUsername = CreateClanUsername?.Trim();
        // The username is optional: null or empty skips both checks, and it is otherwise limited
        // to 3–15 ASCII letters, digits or underscores.
        if (!string.IsNullOrEmpty(trimmedUsername))
        {
            if (trimmedUsername.Length < 3 || trimmedUsername.Length > 15)
            {
                await ToastService.ShowErrorAsync("نام کاربری اتحاد باید بین ۳ تا ۱۵ کاراکتر باشد.");
                return;
            }
            if (!Regex.IsMatch(trimmedUsername, @"^[a-zA-Z0-9_]+$"))
            {
                await ToastService.ShowErrorAsync("نام کاربری فقط می‌تواند شامل حروف انگلیسی، اعداد و خط زیر (_) باشد.");
                return;
            }
        }

        IsLoading = true;
        try
        {
            var join = ClanJoinSetting.Open;
            // Same text-to-enum mapping as described on the field: anything other than "Closed" or
            // "InviteOnly" stays Open.
            if (CreateClanJoinSettingText == "Closed") join = ClanJoinSetting.Closed;
            else if (CreateClanJoinSettingText == "InviteOnly") join = ClanJoinSetting.InviteOnly;

            // The flag icon is always the default value; no flag choice is offered.
            var dto = new CreateClanDto
            {
                Name = trimmedName,
                Username = CreateClanUsername?.Trim(),
                Bio = trimmedBio ?? "",
                MinTrophies = CreateClanMinTrophies,
                JoinSetting = join,
                FlagIcon = "flag_default"
            };

            // A null result leaves the form filled in, so the user can adjust it and try again.
            var result = await _clanApiService.CreateClanAsync(PlayerToken, dto);
            if (result != null)
            {
                if (_gameState.CurrentPlayer != null)
                {
                    // Local state is updated without refetching the profile, so a later
                    // InitializeAsync finds the new clan.
                    _gameState.CurrentPlayer.ClanId = result.Id;
                    _gameState.CurrentPlayer.Gems -= 50;
                }
                await ToastService.ShowSuccessAsync("اتحاد با موفقیت ساخته شد (۵۰ جم کسر شد)");
                CreateClanName = string.Empty;
                CreateClanUsername = string.Empty;
                CreateClanBio = string.Empty;
                CreateClanMinTrophies = 0;
                CreateClanJoinSettingText = "Open";
                
                // Loads the new clan, which sets HasClan, switches to Profile and joins its
                // SignalR group.
                await LoadClanAsync(result.Id);
            }
        }
        finally
        {
            IsLoading = false;
        }
    }
    
    [RelayCommand]
    public void SetCreateClanJoinSetting(string setting)
    {
        CreateClanJoinSettingText = setting;
    }

    [RelayCommand]
    public async Task SendMessageAsync()
    {
        // Nothing is sent for whitespace-only input or when no clan is loaded.
        if (string.IsNullOrWhiteSpace(ChatInputText) || !HasClan)
            return;

        // The text goes only through SignalR; this method never adds the message to ChatMessages,
        // which grow only from OnMessageReceived or history loads.
        await _clanSignalRService.SendMessageAsync(CurrentClan!.Id, PlayerName, ChatInputText);
        ChatInputText = string.Empty;
    }

    [RelayCommand]
    public void OpenRequestCoinModal()
    {
        // Does nothing without a loaded clan and player, so the modal can't open in that state.
        if (!HasClan || _gameState.CurrentPlayer == null) return;
        CoinRequestAmountText = "100";
        IsRequestCoinModalVisible = true;
    }

    [RelayCommand]
    public void CloseRequestCoinModal()
    {
        IsRequestCoinModalVisible = false;
    }

    [RelayCommand]
    public async Task ConfirmRequestCoinsAsync()
    {
        if (!HasClan || _gameState.CurrentPlayer == null) return;

        // The amount must parse as an int and be positive. For example, "abc" or "0" shows the
        // invalid-amount toast, and the modal stays open on every error path.
        if (int.TryParse(CoinRequestAmountText, out int amount) && amount > 0)
        {
            // A value above the registry maximum is rejected with a toast that states the limit.
            if (amount > GameDataRegistry.MaxCoinRequestAmount)
            {
                await ToastService.ShowErrorAsync($"حداکثر می‌توانید {GameDataRegistry.MaxCoinRequestAmount} سکه درخواست کنید.");
                return;
            }

            // The request goes out over SignalR with the player id and display name; the modal
            // closes only after the send completes.
            await _clanSignalRService.RequestCoinsAsync(CurrentClan!.Id, _gameState.CurrentPlayer.Id, PlayerName, amount);
            await ToastService.ShowSuccessAsync("درخواست سکه ارسال شد.");
            IsRequestCoinModalVisible = false;
        }
        else
        {
            await ToastService.ShowErrorAsync("تعداد سکه نامعتبر است.");
        }
    }

    [RelayCommand]
    public async Task CancelCoinRequestAsync(ClanMessage message)
    {
        // Only coin-request messages qualify; other message types are ignored without a toast.
        if (!HasClan || _gameState.CurrentPlayer == null || message == null || message.Type != ClanMessageType.CoinRequest)
            return;

        // Only the player who made the request may cancel it.
        if (message.SenderId != _gameState.CurrentPlayer.Id)
        {
            await ToastService.ShowErrorAsync("شما فقط می‌توانید درخواست خودتان را لغو کنید.");
            return;
        }

        // The message is not removed locally here; the list changes only when the connection
        // raises an event for it.
        await _clanSignalRService.CancelCoinRequestAsync(CurrentClan!.Id, message.Id, _gameState.CurrentPlayer.Id);
        await ToastService.ShowSuccessAsync("درخواست سکه لغو شد.");
    }

    [RelayCommand]
    public async Task DonateCoinsAsync(ClanMessage message)
    {
        // Same guards as cancelling, but here the sender must be someone else.
        if (!HasClan || _gameState.CurrentPlayer == null || message == null || message.Type != ClanMessageType.CoinRequest)
            return;

        if (message.SenderId == _gameState.CurrentPlayer.Id)
        {
            await ToastService.ShowErrorAsync("شما نمی‌توانید به درخواست خودتان سکه اهدا کنید.");
            return;
        }

        // A request that is already met or over-met is refused.
        if (message.RequestedAmount <= message.FulfilledAmount)
        {
            await ToastService.ShowErrorAsync("این درخواست قبلاً تکمیل شده است.");
            return;
        }

        // Each tap gives at most 10 coins; for example, requested 100 with 95 fulfilled gives 5,
        // and with 30 fulfilled gives 10.
        int amountToDonate = Math.Min(message.RequestedAmount - message.FulfilledAmount, 10); // Donate max 10 at a time

        // The check uses the locally known coin balance.
        if (_gameState.CurrentPlayer.Coins < amountToDonate)
        {
            await ToastService.ShowErrorAsync("سکه کافی برای اهدا ندارید.");
            return;
        }

        // FulfilledAmount is not changed here; it grows when OnCoinDonated arrives, while the coin
        // deduction below happens after this call returns.
        await _clanSignalRService.DonateCoinsAsync(CurrentClan!.Id, message.Id, _gameState.CurrentPlayer.Id, PlayerName, message.SenderId, amountToDonate);
        
        // Deduct locally immediately for instant UI feedback
        _gameState.CurrentPlayer.Coins -= amountToDonate;
        
        await ToastService.ShowSuccessAsync($"{amountToDonate} سکه اهدا شد.");
    }

    [RelayCommand]
    public async Task RequestBattleGroupAsync()
    {
        if (!HasClan || _gameState.CurrentPlayer == null)
            return;

        // Prevent multiple active battle requests at once
        if (ChatMessages.Any(m => m.Type == ClanMessageType.BattleRequest && !m.IsBattleAccepted))
        {
            await ToastService.ShowErrorAsync("در حال حاضر یک درخواست مبارزه فعال در گروه وجود دارد.");
            return;
        }

        // The request message itself reaches the chat through the connection's events, not through
        // this method.
        await _clanSignalRService.RequestBattleAsync(CurrentClan!.Id, _gameState.CurrentPlayer.Id, PlayerName);
        await ToastService.ShowSuccessAsync("درخواست مبارزه در گروه ارسال شد.");
    }

    [RelayCommand]
    public async Task AcceptBattleGroupAsync(ClanMessage message)
    {
        if (!HasClan || _gameState.CurrentPlayer == null || message == null || message.Type != ClanMessageType.BattleRequest)
            return;

        // The player can't accept their own request, and an already accepted one is refused.
        if (message.SenderId == _gameState.CurrentPlayer.Id)
        {
            await ToastService.ShowErrorAsync("شما نمی‌توانید با خودتان مبارزه کنید.");
            return;
        }

        if (message.IsBattleAccepted)
        {
            await ToastService.ShowErrorAsync("این مبارزه قبلاً توسط شخص دیگری قبول شده است.");
            return;
        }

        // Marks the row as being accepted and refreshes it with the same remove-and-reinsert step;
        // if the message is not in the list, IndexOf returns -1 and the refresh is skipped.
        message.IsAcceptingBattle = true;
        int index = ChatMessages.IndexOf(message);
        if (index >= 0)
        {
            ChatMessages.RemoveAt(index);
            ChatMessages.Insert(index, message);
        }

        // The accepted state and the navigation come later, from OnBattleAccepted.
        await _clanSignalRService.AcceptBattleAsync(CurrentClan!.Id, message.Id, message.SenderId, _gameState.CurrentPlayer.Id);
    }

    [RelayCommand]
    public async Task CancelBattleGroupAsync(ClanMessage message)
    {
        if (!HasClan || _gameState.CurrentPlayer == null || message == null || message.Type != ClanMessageType.BattleRequest)
            return;

        // Only the requester may cancel; removal from the list happens when OnBattleCanceled
        // arrives.
        if (message.SenderId != _gameState.CurrentPlayer.Id)
        {
            await ToastService.ShowErrorAsync("شما فقط می‌توانید درخواست خودتان را لغو کنید.");
            return;
        }

        await _clanSignalRService.CancelBattleAsync(CurrentClan!.Id, message.Id, _gameState.CurrentPlayer.Id);
        await ToastService.ShowSuccessAsync("درخواست مبارزه لغو شد.");
    }

    [RelayCommand]
    public async Task ReportMessageAsync(ClanMessage message)
    {
        if (!HasClan || _gameState.CurrentPlayer == null || message == null)
            return;

        // Reporting one's own message is refused; the toasts here are marshalled explicitly to the
        // main thread.
        if (message.SenderId == _gameState.CurrentPlayer.Id)
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                return ToastService.ShowErrorAsync("شما نمی‌توانید پیام خودتان را گزارش کنید.");
            });
            return;
        }

        // The report is sent only after the player confirms the alert.
        bool confirm = await MainThread.InvokeOnMainThreadAsync(async () =>
        {
            return await AlertService.ShowCustomAlertAsync("گزارش محتوای نامناسب", "در صورتی که این پیام حاوی محتوای توهین‌آمیز، تبلیغاتی یا خلاف قوانین است، لطفا جهت بررسی توسط تیم پشتیبانی آن را گزارش دهید. آیا از ارسال این گزارش اطمینان دارید؟", "ارسال گزارش", "انصراف");
        });

        if (confirm)
        {
            // An exception from the send is caught and shown as an error toast; it is not
            // rethrown.
            try
            {
                await _clanSignalRService.ReportMessageAsync(CurrentClan!.Id, message.Id, _gameState.CurrentPlayer.Id, PlayerName);
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    return ToastService.ShowSuccessAsync("گزارش با موفقیت ارسال شد و توسط پشتیبانی بررسی خواهد شد.");
                });
            }
            catch (Exception)
            {
                await MainThread.InvokeOnMainThreadAsync(() =>
                {
                    return ToastService.ShowErrorAsync("خطا در ارسال گزارش.");
                });
            }
        }
    }

    /// <summary>
    /// Offset of the next older chat page; reset to 0 by LoadClanAsync and advanced by 20 on each
    /// load-more.
    /// </summary>
    private int _chatSkip = 0;
    private const int _chatTake = 20;
    /// <summary>
    /// Set once a page comes back short or null; further load-more calls then return at once until
    /// LoadClanAsync resets it.
    /// </summary>
    private bool _isChatExhausted = false;

    [RelayCommand]
    public async Task LoadMoreChatMessagesAsync()
    {
        // Skipped while any load is running, once history is exhausted, or with no clan loaded.
        if (IsLoading || _isChatExhausted || CurrentClan == null) return;

        IsLoading = true;
        try
        {
            // The offset is advanced before the request; for example, after the first page (skip
            // 0) the next call asks for skip 20, take 20.
            _chatSkip += _chatTake;
            var messages = await _clanApiService.GetClanMessagesAsync(CurrentClan.Id, _chatSkip, _chatTake);
            if (messages != null && messages.Count > 0)
            {
                // Inserting each message at index 0 in newest-first order leaves the page in
                // ascending order on top; for example, times 3, 2, 1 end up as 1, 2, 3 above the
                // existing messages.
                foreach (var msg in messages.OrderByDescending(m => m.Timestamp))
                {
                    msg.IsMine = msg.SenderId == _gameState.CurrentPlayer?.Id;
                    ChatMessages.Insert(0, msg);
                }
            }
            
            // A short or null page ends paging; a full page of exactly 20 allows one more request,
            // which may come back empty.
            if (messages == null || messages.Count < _chatTake)
            {
                _isChatExhausted = true;
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Offset of the next search page; SearchClansAsync resets it to 0.
    /// </summary>
    private int _searchSkip = 0;
    private const int _searchTake = 20;
    private bool _isSearchExhausted = false;

    /// <summary>
    /// Fetches a list of clans matching the current search query.
    /// </summary>
    [RelayCommand]
    public async Task SearchClansAsync()
    {
        IsLoading = true;
        try
        {
            // Waits 1500 ms before querying, while IsLoading is already true.
            await Task.Delay(1500);

            // Each new search starts from the first page and clears the exhausted flag and the old
            // results.
            _searchSkip = 0;
            _isSearchExhausted = false;

            SearchResults.Clear();
            var results = await _clanApiService.SearchClansAsync(SearchQuery, SearchJoinSetting, _searchSkip, _searchTake);
            foreach (var clan in results)
            {
                SearchResults.Add(clan);
            }
            
            // Fewer than 20 results means the list is complete, so LoadMoreClansAsync does
            // nothing.
            if (results.Count < _searchTake)
            {
                _isSearchExhausted = true;
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task LoadMoreClansAsync()
    {
        // Uses the current SearchQuery and filter; changing them without a new search keeps the
        // old offset.
        if (IsLoading || _isSearchExhausted) return;

        IsLoading = true;
        try
        {
            // For example, after a first page of 20 this requests skip 20 and appends the results.
            _searchSkip += _searchTake;
            var results = await _clanApiService.SearchClansAsync(SearchQuery, SearchJoinSetting, _searchSkip, _searchTake);
            foreach (var clan in results)
            {
                SearchResults.Add(clan);
            }

            if (results.Count < _searchTake)
            {
                _isSearchExhausted = true;
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public void SetSearchJoinSetting(string setting)
    {
        // An unrecognised setting leaves the filter unchanged, but the search still reruns.
        if (setting == "All") SearchJoinSetting = null;
        else if (setting == "Open") SearchJoinSetting = ClanJoinSetting.Open;
        else if (setting == "InviteOnly") SearchJoinSetting = ClanJoinSetting.InviteOnly;
        else if (setting == "Closed") SearchJoinSetting = ClanJoinSetting.Closed;
        
        // The search task is started here and not awaited.
        SearchClansAsync();
    }

    [RelayCommand]
    public async Task JoinClanAsync(string clanId)
    {
        IsLoading = true;
        try
        {
            // The service's boolean decides everything: on false, nothing changes and no toast is
            // shown.
            if (await _clanApiService.JoinClanAsync(PlayerToken, clanId))
            {
                // Refresh profile to get new ClanId
                // The profile is refreshed so CurrentPlayer.ClanId holds the new clan, and
                // InitializeAsync then loads it. If the profile comes back null, the old state is
                // kept and InitializeAsync shows the search view.
                var profile = await _gameApiClient.GetMyProfileAsync(PlayerToken);
                if (profile != null)
                {
                    _gameState.CurrentPlayer = profile;
                }

                // InitializeAsync clears IsLoading in its own finally before this method's finally
                // runs.
                await InitializeAsync();
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task LeaveClanAsync()
    {
        // With no stored token, no request is made.
        if (string.IsNullOrEmpty(PlayerToken)) return;
        
        IsLoading = true;
        try
        {
            if (await _clanApiService.LeaveClanAsync(PlayerToken))
            {
                if (_gameState.CurrentPlayer != null)
                {
                    // The group is left and ClanId cleared only when a player is loaded; the
                    // server call has already succeeded by this point.
                    await _clanSignalRService.LeaveClanGroupAsync(CurrentClan!.Id, _gameState.CurrentPlayer.Id);
                    _gameState.CurrentPlayer.ClanId = null;
                }

                await ToastService.ShowSuccessAsync("اتحاد را ترک کردید");
                // CurrentClan is cleared first, then HasClan, so the tab change below lands on
                // Search; the search then reloads public clans.
                CurrentClan = null;
                HasClan = false;
                ActiveTab = "Search";
                await SearchClansAsync();
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task DeleteClanAsync()
    {
        if (string.IsNullOrEmpty(PlayerToken)) return;

        IsLoading = true;
        try
        {
            // Deletion follows the same local teardown as leaving: leave the group, clear ClanId,
            // reset the screen and search again.
            if (await _clanApiService.DeleteClanAsync(PlayerToken))
            {
                if (_gameState.CurrentPlayer != null)
                {
                    await _clanSignalRService.LeaveClanGroupAsync(CurrentClan!.Id, _gameState.CurrentPlayer.Id);
                    _gameState.CurrentPlayer.ClanId = null;
                }

                await ToastService.ShowSuccessAsync("اتحاد با موفقیت حذف شد");
                CurrentClan = null;
                HasClan = false;
                ActiveTab = "Search";
                await SearchClansAsync();
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [ObservableProperty]
    private bool isEditingProfile;

    [ObservableProperty]
    private string? editBio;

    [ObservableProperty]
    private string? editUsername;

    [ObservableProperty]
    private int editMinTrophies;

    [ObservableProperty]
    private string? editJoinSettingText;

    [RelayCommand]
    public void StartEditing()
    {
        // Copies the loaded clan into separate edit fields, so the clan itself is unchanged until
        // a save succeeds and the clan reloads.
        if (CurrentClan == null) return;
        
        EditBio = CurrentClan.Bio;
        EditUsername = CurrentClan.Username;
        EditMinTrophies = CurrentClan.MinTrophies;
        // The enum's name is stored as text and matched by the same text comparisons in
        // SaveClanSettingsAsync.
        EditJoinSettingText = CurrentClan.JoinSetting.ToString();
        
        IsEditingProfile = true;
    }

    [RelayCommand]
    public void CancelEditing()
    {
        // Leaves the edit fields as they are; StartEditing overwrites them next time.
        IsEditingProfile = false;
    }

    [RelayCommand]
    public void SetEditJoinSetting(string setting)
    {
        EditJoinSettingText = setting;
    }

    [RelayCommand]
    public async Task SaveClanSettingsAsync()
    {
        if (CurrentClan == null) return;

        // The bio, trophy and username rules match CreateClanAsync; the name and gems are not
        // checked because they aren't edited here.
        var trimmedBio = EditBio?.Trim();
        if (trimmedBio != null && trimmedBio.Length > 100)
        {
            await ToastService.ShowErrorAsync("توضیحات اتحاد نمی‌تواند بیشتر از ۱۰۰ کاراکتر باشد.");
            return;
        }

        if (EditMinTrophies < 0 || EditMinTrophies > 100000)
        {
            await ToastService.ShowErrorAsync("حداقل امتیاز برای عضویت باید بین ۰ تا ۱۰۰,۰۰۰ باشد.");
            return;
        }
        
        var trimmedUsername = EditUsername?.Trim();
        if (!string.IsNullOrEmpty(trimmedUsername))
        {
            if (trimmedUsername.Length < 3 || trimmedUsername.Length > 15)
            {
                await ToastService.ShowErrorAsync("نام کاربری اتحاد باید بین ۳ تا ۱۵ کاراکتر باشد.");
                return;
            }
            if (!Regex.IsMatch(trimmedUsername, @"^[a-zA-Z0-9_]+$"))
            {
                await ToastService.ShowErrorAsync("نام کاربری فقط می‌تواند شامل حروف انگلیسی، اعداد و خط زیر (_) باشد.");
                return;
            }
        }

        IsLoading = true;
        try
        {
            // Any text other than "Closed" or "InviteOnly" is saved as Open.
            var join = ClanJoinSetting.Open;
            if (EditJoinSettingText == "Closed") join = ClanJoinSetting.Closed;
            else if (EditJoinSettingText == "InviteOnly") join = ClanJoinSetting.InviteOnly;

            var dto = new UpdateClanDto
            {
                ClanId = CurrentClan.Id,
                Username = EditUsername?.Trim(),
                Bio = trimmedBio ?? "",
                MinTrophies = EditMinTrophies,
                JoinSetting = join
            };

            // On failure no toast is shown and the form stays in edit mode.
            if (await _clanApiService.UpdateClanAsync(PlayerToken, dto))
            {
                await ToastService.ShowSuccessAsync("تنظیمات با موفقیت بروزرسانی شد");
                IsEditingProfile = false;
                
                // Reload clan
                await LoadClanAsync(CurrentClan.Id);
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task KickMemberAsync(string memberUserId)
    {
        if (string.IsNullOrEmpty(memberUserId) || CurrentClan == null) return;

        // Asks for confirmation first; declining returns before IsLoading is set.
        bool confirm = await AlertService.ShowCustomAlertAsync("اخراج عضو", "آیا از اخراج این عضو اطمینان دارید؟", "بله", "خیر");
        if (!confirm) return;

        IsLoading = true;
        try
        {
            if (await _clanApiService.KickMemberAsync(PlayerToken, memberUserId))
            {
                await ToastService.ShowSuccessAsync("عضو با موفقیت اخراج شد");
                // The reload rebuilds MemberList, so the kicked member and its row flags
                // disappear.
                await LoadClanAsync(CurrentClan.Id);
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task ChangeRoleAsync(string targetUserId)
    {
        // The target must be in the loaded member list and must not be the player.
        var targetMember = MemberList.FirstOrDefault(m => m.UserId == targetUserId);
        if (targetMember == null || targetMember.UserId == _gameState.CurrentPlayer?.Id)
            return;

        var options = new List<string>();
        // A leader is offered three labels and a co-leader the lower two; anyone else gets no
        // dialog.
        if (IsLeader) 
        {
            options.Add("امپراتور");
            options.Add("فرمانده");
            options.Add("سرباز");
        }
        else if (CanManageClan) 
        {
            options.Add("فرمانده");
            options.Add("سرباز");
        }
        else return;

        string action = await AlertService.ShowOptionsAsync("تغییر مقام", "انصراف", options.ToArray());
        // The cancel label or an empty result ends the command without a request.
        if (action == "انصراف" || string.IsNullOrEmpty(action)) return;

        // Any label that matches neither of the two checks below maps to Member.
        ClanRole newRole = ClanRole.Member;
        if (action == "امپراتور") newRole = ClanRole.Leader;
        else if (action == "فرمانده") newRole = ClanRole.CoLeader;

        // Choosing the role the member already has sends nothing.
        if (targetMember.Role == newRole) return;

        // Promoting someone to Leader needs a second confirmation before the request is sent.
        if (newRole == ClanRole.Leader)
        {
            bool confirm = await AlertService.ShowCustomAlertAsync("تایید", "اگر این شخص را امپراتور کنید، خودتان تبدیل به فرمانده خواهید شد. آیا تایید می‌کنید؟", "بله", "خیر");
            if (!confirm) return;
        }

        IsLoading = true;
        try
        {
            if (await _clanApiService.ChangeRoleAsync(PlayerToken, targetMember.UserId, newRole))
            {
                await ToastService.ShowSuccessAsync("مقام با موفقیت تغییر کرد");
                // Reloads the clan, so IsLeader and the per-row flags reflect the new roles,
                // including the player's own if leadership moved.
                await LoadClanAsync(CurrentClan!.Id);
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task AcceptJoinRequestAsync(string requestId)
    {
        // Accepting and rejecting share one service call, differing only in the boolean; both
        // reload the clan on success.
        if (string.IsNullOrEmpty(requestId) || CurrentClan == null) return;
        IsLoading = true;
        try
        {
            // The reload after success replaces JoinRequests and MemberList with the server's
            // view.
            if (await _clanApiService.ProcessJoinRequestAsync(PlayerToken, requestId, true))
            {
                await ToastService.ShowSuccessAsync("درخواست عضویت تایید شد");
                await LoadClanAsync(CurrentClan.Id);
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task RejectJoinRequestAsync(string requestId)
    {
        if (string.IsNullOrEmpty(requestId) || CurrentClan == null) return;
        IsLoading = true;
        try
        {
            if (await _clanApiService.ProcessJoinRequestAsync(PlayerToken, requestId, false))
            {
                await ToastService.ShowSuccessAsync("درخواست عضویت رد شد");
                await LoadClanAsync(CurrentClan.Id);
            }
        }
        finally
        {
            IsLoading = false;
        }
    }

    [RelayCommand]
    public async Task ChallengeMemberAsync(string targetUserId)
    {
        // The target must be a loaded member, not the player, and currently marked online by the
        // presence events.
        var targetMember = MemberList.FirstOrDefault(m => m.UserId == targetUserId);
        if (targetMember == null || targetMember.UserId == _gameState.CurrentPlayer?.Id || !targetMember.IsOnline)
            return;

        // The toast shows before the send; the outcome arrives later through OnChallengeResponse.
        await ToastService.ShowSuccessAsync("درخواست مبارزه ارسال شد. منتظر تایید...");
        await _clanSignalRService.SendChallengeAsync(targetMember.UserId, _gameState.CurrentPlayer.Name, _gameState.CurrentPlayer.Id);
    }

    [RelayCommand]
    public async Task ViewPlayerAsync(string userId)
    {
        if (string.IsNullOrEmpty(userId)) return;
        // Builds the view model directly and loads it before navigating; if no player loads,
        // nothing is pushed.
        var vm = new PlayerProfileViewModel(_gameApiClient);
        await vm.LoadPlayerProfileAsync(userId);
        if (vm.Player != null)
        {
            // Pushes onto the root NavigationPage when there is one, and otherwise uses the root
            // page's Navigation.
            if (Application.Current!.MainPage! is NavigationPage nav)
                await nav.PushAsync(new Pages.PlayerProfilePage(vm));
            else
                await Application.Current!.MainPage!.Navigation.PushAsync(new Pages.PlayerProfilePage(vm));
        }
    }

    [RelayCommand]
    public async Task ViewClanProfileAsync(string clanId)
    {
        if (string.IsNullOrEmpty(clanId)) return;
        // The clan profile page is pushed after loading whatever the load produced; the result is
        // not checked.
        var vm = new ClanProfileViewModel(_clanApiService);
        await vm.LoadClanAsync(clanId);
        if (Application.Current!.MainPage! is NavigationPage nav)
            await nav.PushAsync(new Pages.ClanProfilePage(vm));
        else
            await Application.Current!.MainPage!.Navigation.PushAsync(new Pages.ClanProfilePage(vm));
    }
}
