/*
 * Builds and drives a progression roadmap screen. LoadRoadmapAsync refreshes the player profile
 * from the server when a token exists, then turns the progression levels (cached on the shared
 * GameState and fetched when absent) into one sorted list of era separators, level milestones and
 * a single current-position marker, which replaces the contents of RoadmapItems. The single-claim
 * commands send a level number to the server and, on success, patch the clicked item and the
 * shared profile in place, while claim-all reloads the whole roadmap instead. IsLoading is raised
 * during every load or claim, and IsNotLoading and IsNotVip are kept as inverses through the
 * generated change hooks. Reward titles, icons and images come from helpers that look up
 * GameDataRegistry and fall back to keyword matching on the target id.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;

namespace Dratador.AncientDomination.ViewModels
{
    public partial class PlayerRoadmapViewModel : ObservableObject
    {
        /// <summary>
        /// Shared state read for the token, the current profile and the cached levels; this view
        /// model also writes to it by replacing the profile, mutating its lists and balances, and
        /// filling the level cache.
        /// </summary>
        private readonly GameState _gameState;
        private readonly GameApiClient _apiClient;

        /// <summary>
        /// Starts true so the view is in its loading state before the first LoadRoadmapAsync
        /// finishes; every change also raises IsNotLoading through OnIsLoadingChanged.
        /// </summary>
        [ObservableProperty]
        private bool _isLoading = true;

        /// <summary>
        /// Computed with no backing field, so its change notification comes only from
        /// OnIsLoadingChanged.
        /// </summary>
        public bool IsNotLoading => !IsLoading;

        [ObservableProperty]
        private int _currentScore;

        [ObservableProperty]
        private int _currentLevel;

        [ObservableProperty]
        private string _currentMilestoneTitle = "در حال بارگذاری...";

        [ObservableProperty]
        private bool _isVip;

        /// <summary>
        /// Starts true to match IsVip's default of false; afterwards it is only written by
        /// OnIsVipChanged.
        /// </summary>
        [ObservableProperty]
        private bool _isNotVip = true;

        [ObservableProperty]
        private string _vipExpirationText;

        /// <summary>
        /// Get-only and refilled in place rather than replaced, so anything bound to this instance
        /// keeps the same collection across reloads.
        /// </summary>
        public ObservableCollection<RoadmapItem> RoadmapItems { get; } = new();

        public PlayerRoadmapViewModel(GameState gameState, GameApiClient apiClient)
        {
            _gameState = gameState;
            _apiClient = apiClient;
        }

        /// <summary>
        /// Takes no arguments and reports problems only through CurrentMilestoneTitle; the profile
        /// refresh runs before the try block, while building the item list runs inside it.
        /// </summary>
        public async Task LoadRoadmapAsync()
        {
            IsLoading = true;

            // Always fetch the latest profile from server to ensure VIP status and score are up to date
            if (!string.IsNullOrEmpty(_gameState.Token))
            {
                // A null result keeps whatever profile GameState already held, so a failed refresh
                // falls back to the earlier data.
                var latestProfile = await _apiClient.GetMyProfileAsync(_gameState.Token);
                if (latestProfile != null)
                {
                    _gameState.CurrentPlayer = latestProfile;
                }
            }

            // Either the freshly fetched profile or the previous one; null when no profile was
            // ever loaded.
            var profile = _gameState.CurrentPlayer;
            
            if (profile != null)
            {
                CurrentScore = profile.TotalScore;
                CurrentLevel = profile.Level;
                // VIP counts as active only when the flag is set, an expiry exists and that expiry
                // is still in the future in UTC; a profile flagged VIP whose expiry passed an hour
                // ago gives false.
                IsVip = profile.IsVip && profile.VipExpiryDate.HasValue && profile.VipExpiryDate.Value > DateTime.UtcNow;
                if (IsVip)
                {
                    // The UTC expiry is turned into local time and split with the Persian
                    // calendar, giving year/month/day with two-digit month and day plus
                    // hour:minute, so month 3, day 7 prints as 03/07.
                    var persianCal = new System.Globalization.PersianCalendar();
                    var localExpiry = profile.VipExpiryDate.Value.ToLocalTime();
                    VipExpirationText = $"اعتبار تا:\n{persianCal.GetYear(localExpiry)}/{persianCal.GetMonth(localExpiry):D2}/{persianCal.GetDayOfMonth(localExpiry):D2} ساعت {persianCal.GetHour(localExpiry):D2}:{persianCal.GetMinute(localExpiry):D2}";
                }
            }
            else
            {
                // Defaults when no profile exists: score 0 and level 1, so only milestones needing
                // 0 points appear unlocked.
                CurrentScore = 0;
                CurrentLevel = 1;
                IsVip = false;
                VipExpirationText = string.Empty;
            }

            List<RoadmapItem> loadedItems;
            try
            {
                var items = new List<RoadmapItem>();

                // Fetch progression levels from API or cache
                var levels = _gameState.CachedProgressionLevels;
                // A null or empty cache counts as missing; whatever the API returns is stored, so
                // an empty result makes the next load fetch again.
                if (levels == null || !levels.Any())
                {
                    levels = await _apiClient.GetProgressionLevelsAsync();
                    _gameState.CachedProgressionLevels = levels;
                }
                // With no levels at all, the list ends up holding only the current-position
                // marker.
                if (levels != null && levels.Any())
                {
                    // lastEmpire remembers the last non-empty empire name, so a separator is
                    // emitted each time the name changes in level order, and levels with an empty
                    // name neither emit one nor reset it.
                    string? lastEmpire = null;
                    int eraIndex = 1;

                    foreach (var level in levels)
                    {
                        // Check if we entered a new empire
                        if (!string.IsNullOrEmpty(level.EmpireName) && level.EmpireName != lastEmpire)
                        {
                            // Updated before the lookups so every later level of the same empire
                            // skips the separator branch.
                            lastEmpire = level.EmpireName;

                            // Find all heroes and faction for this empire
                            var heroNames = !string.IsNullOrEmpty(level.HeroName)
                                ? level.HeroName.Split('|').Select(n => n.Trim()).ToArray()
                                : new string[0];

                            // HeroName may hold several names split by '|'; each trimmed name is
                            // looked up, and any name with no registry match contributes no image.
                            var eraHeroImages = new List<string>();
                            foreach (var hName in heroNames)
                            {
                                // Spaces and zero-width non-joiners are removed on both sides so
                                // spacing variants of a name compare equal, for example "Abc Def"
                                // matches "AbcDef"; the hero's Id as text is also accepted,
                                // ignoring case.
                                string cleanHName = hName.Replace(" ", "").Replace("\u200C", "");
                                var foundHero = GameDataRegistry.Heroes.Values.FirstOrDefault(h =>
                                    h.Name.Replace(" ", "").Replace("\u200C", "") == cleanHName ||
                                    h.Id.ToString().Equals(cleanHName, StringComparison.OrdinalIgnoreCase));

                                if (foundHero != null)
                                {
                                    eraHeroImages.Add(foundHero.GetImageSource(1));
                                }
                            }

                            string? empireImg = null;
                            // The empire name is compared exactly, with case, against the
                            // faction's English name, Farsi name and Id text; the first match
                            // wins.
                            var faction = GameDataRegistry.Factions.Values.FirstOrDefault(f =>
                                f.EnglishName == level.EmpireName || f.FarsiName == level.EmpireName || f.Id.ToString() == level.EmpireName);
                            if (faction != null)
                            {
                                empireImg = faction.ImageSource;
                            }

                            // The separator uses RequiredScore - 1 as SortOrder so the final sort
                            // puts it just ahead of the era's first milestone: a first milestone
                            // at 500 gives the separator 499. Its image prefers the level's own
                            // Image through the era path, then the faction image, then null.
                            items.Add(new RoadmapItem
                            {
                                Type = RoadmapItemType.EraSeparator,
                                RequiredValue = level.Level,
                                RequiredScore = level.RequiredScore - 1, // Place it before the first level of this era
                                Title = level.EmpireName,
                                Subtitle = $"دوران {GetPersianOrdinal(eraIndex)}",
                                EraHeroImages = eraHeroImages,
                                EmpireImage = !string.IsNullOrEmpty(level.Image)
                                    ? GameConfig.GetEraImagePath(level.Image)
                                    : empireImg,
                                IsUnlocked = level.RequiredScore <= CurrentScore,
                                SortOrder = level.RequiredScore - 1
                            });
                            // Counts only separators, so the ordinal names the era number rather
                            // than the level number.
                            eraIndex++;
                        }

                        // Map back to RoadmapItem
                        var item = new RoadmapItem
                        {
                            Type = RoadmapItemType.LevelMilestone,
                            RequiredValue = level.Level,
                            RequiredScore = level.RequiredScore,
                            Title = GetTitleForReward(level.NormalRewardType, level.NormalRewardAmount, level.NormalRewardTargetId),
                            Subtitle = level.Title,
                            IsUnlocked = level.RequiredScore <= CurrentScore,
                            IsClaimed = profile?.ClaimedProgressionLevels?.Contains(level.Level) == true,
                            Icon = GetIconForReward(level.NormalRewardType),
                            ImageUrl = GetImageUrlForReward(level.NormalRewardType, level.NormalRewardTargetId),
                            PremiumTitle = GetTitleForReward(level.VipRewardType, level.VipRewardAmount, level.VipRewardTargetId),
                            PremiumSubtitle = "ویژه",
                            PremiumIcon = GetIconForReward(level.VipRewardType),
                            PremiumImageUrl = GetImageUrlForReward(level.VipRewardType, level.VipRewardTargetId),
                            IsPremiumUnlocked = profile?.HasVipPass == true && !(level.RequiredScore > CurrentScore),
                            IsPremiumClaimed = profile?.ClaimedPremiumProgressionLevels?.Contains(level.Level) == true,
                            SortOrder = level.RequiredScore
                        };

                        // Each level adds exactly one milestone. IsClaimed and IsPremiumClaimed
                        // are false when the profile or its claimed list is null, and the premium
                        // track unlocks from HasVipPass plus score, not from the expiry-checked
                        // IsVip.
                        items.Add(item);
                    }
                }

                // Append a dynamic "Current Position" marker
                int playerSortOrder = CurrentScore;
                // The marker sits at the player's score, moved down one step when some item
                // already uses that SortOrder: at score 500 with a milestone at 500 the marker
                // gets 501 and follows the reached milestone. Only one bump is tried.
                if (items.Any(x => x.SortOrder == playerSortOrder))
                {
                    playerSortOrder += 1; // Push player marker down so it doesn't overlap
                }

                // Added after all level items; since OrderBy is a stable sort, any tie left after
                // the bump keeps the marker after the item it ties with.
                var currentPlayerItem = new RoadmapItem
                {
                    Type = RoadmapItemType.CurrentPlayerPosition,
                    RequiredValue = CurrentScore,
                    RequiredScore = CurrentScore,
                    Title = "شما اینجا هستید",
                    Subtitle = $"{CurrentScore} امتیاز",
                    Icon = "🚶",
                    PremiumTitle = "شما اینجا هستید",
                    PremiumSubtitle = $"{CurrentScore} امتیاز",
                    PremiumIcon = "🚶",
                    IsUnlocked = true,
                    IsCurrent = true,
                    SortOrder = playerSortOrder
                };

                items.Add(currentPlayerItem);

                // Sort by SortOrder
                loadedItems = items.OrderBy(x => x.SortOrder).ToList();
                // Shows the score and the count of claimed normal-track levels, 0 when the profile
                // or list is missing.
                CurrentMilestoneTitle = $"شما در امتیاز {CurrentScore} هستید (دریافت شده: {profile?.ClaimedProgressionLevels?.Count ?? 0})";
            }
            catch
            {
                // Any exception while building leaves an empty list, which still replaces the old
                // items below, and shows an error title.
                loadedItems = new List<RoadmapItem>();
                CurrentMilestoneTitle = "خطا در بارگذاری";
            }

            // Clear followed by per-item Add raises one reset and then one add notification per
            // item on the same collection.
            RoadmapItems.Clear();
            foreach (var item in loadedItems)
            {
                RoadmapItems.Add(item);
            }

            // Reached both after a successful build and after the catch block.
            IsLoading = false;
        }

        /// <summary>
        /// The toolkit generates GoToCurrentPositionCommand from this method.
        /// </summary>
        [RelayCommand]
        public void GoToCurrentPosition()
        {
            // Only broadcasts a ScrollToCurrentPositionMessage on the default weak-reference
            // messenger; the view model neither picks the item nor scrolls anything itself.
            WeakReferenceMessenger.Default.Send(new ScrollToCurrentPositionMessage());
        }

        [RelayCommand]
        public async Task ClaimAllRewardsAsync()
        {
            // The only method here that refuses to run while IsLoading is set, which stops
            // overlapping claim-all requests.
            if (IsLoading) return;
            IsLoading = true;

            try
            {
                var response = await _apiClient.ClaimAllProgressionRewardsAsync(_gameState.Token);
                // A null or unsuccessful response ends silently with no alert; on success the
                // whole roadmap is rebuilt, profile refresh included, instead of patching items,
                // and that reload sets IsLoading false before the alert is shown.
                if (response != null && response.Success)
                {
                    // Reload roadmap from scratch to reflect changes
                    await LoadRoadmapAsync();

                    // The server's message wins when it is non-empty; otherwise a fixed success
                    // text is used.
                    var msg = !string.IsNullOrEmpty(response.Message) ? response.Message : "همه جوایز با موفقیت دریافت شدند.";
                    await AlertService.ShowCustomAlertAsync("تبریک!", msg, "عالی");
                }
            }
            catch
            {
                // Catches failures from the request, the reload or the alert itself.
                await AlertService.ShowCustomAlertAsync("خطا", "مشکلی در ارتباط با سرور پیش آمد.", "باشه");
            }
            finally
            {
                // Runs on every path, including after the nested reload already cleared the flag.
                IsLoading = false;
            }
        }

        [RelayCommand]
        public async Task ClaimRewardAsync(RoadmapItem item)
        {
            // The checks stop early without a server call unless the item is an unclaimed,
            // unlocked, claimable level milestone; unlike claim-all, IsLoading is not checked
            // here.
            if (item == null) return;
            if (item.Type == RoadmapItemType.CurrentPlayerPosition) return;
            if (item.IsClaimed || item.IsLocked) return; // Already claimed or locked
            if (!item.CanClaim) return;
            if (item.Type != RoadmapItemType.LevelMilestone) return;

            IsLoading = true;

            try
            {
                // For milestones RequiredValue holds the level number, so the server receives that
                // level and not a score.
                var response = await _apiClient.ClaimProgressionRewardAsync(_gameState.Token, item.RequiredValue);
                if (response != null && response.Success)
                {
                    // Mark item as claimed
                    item.IsClaimed = true;

                    // Update player profile locally
                    var profile = _gameState.CurrentPlayer;
                    // Mirrors the server result on the shared profile: the level joins the claimed
                    // list without duplicates, null lists are created first, and balances, chest
                    // and hero are applied.
                    if (profile != null)
                    {
                        if (profile.ClaimedProgressionLevels == null)
                            profile.ClaimedProgressionLevels = new List<int>();
                        if (!profile.ClaimedProgressionLevels.Contains(item.RequiredValue))
                            profile.ClaimedProgressionLevels.Add(item.RequiredValue);

                        // Assigned rather than added, so the response values become the new
                        // balances.
                        profile.Coins = response.Coins;
                        profile.Gems = response.Gems;

                        if (!string.IsNullOrEmpty(response.RewardedChest))
                        {
                            if (profile.Chests == null)
                                profile.Chests = new List<Chest>();
                            // The new chest carries only the template id and Closed status; its
                            // other fields keep their defaults.
                            profile.Chests.Add(new Chest { ChestTemplateId = response.RewardedChest, Status = ChestStatus.Closed });
                        }

                        // The hero is added only if it is not already in the unlocked list.
                        if (response.RewardedHero.HasValue)
                        {
                            if (profile.UnlockedHeroes == null)
                                profile.UnlockedHeroes = new List<HeroType>();
                            if (!profile.UnlockedHeroes.Contains(response.RewardedHero.Value))
                                profile.UnlockedHeroes.Add(response.RewardedHero.Value);
                        }
                    }

                    // Falls back to a text built from the item's Title when the server sends no
                    // message.
                    var message = !string.IsNullOrEmpty(response.Message) ? response.Message : $"شما {item.Title} دریافت کردید.";
                    await AlertService.ShowRewardAlertAsync("تبریک!", message, item.ImageUrl, item.Icon);
                }
                else
                {
                    // Covers both a null response and Success false; a null response gets the
                    // default error text.
                    await AlertService.ShowCustomAlertAsync("خطا", response?.Message ?? "خطا در دریافت جایزه!", "باشه");
                }
            }
            catch
            {
                await AlertService.ShowCustomAlertAsync("خطا", "مشکلی در ارتباط با سرور پیش آمد.", "باشه");
            }
            finally
            {
                // Cleared on every path so the screen leaves its loading state after a claim
                // attempt.
                IsLoading = false;
            }
        }

        [RelayCommand]
        public async Task ClaimPremiumRewardAsync(RoadmapItem item)
        {
            // Claimed state is checked before any pass check, so an already claimed premium reward
            // does nothing.
            if (item == null) return;
            if (item.Type == RoadmapItemType.CurrentPlayerPosition) return;
            if (item.IsPremiumClaimed) return; // Already claimed

            var profile = _gameState.CurrentPlayer;
            // The pass check comes before CanPremiumClaim, so a player without a pass gets the
            // prompt even on a locked item; with a null profile this check is skipped and only the
            // later guards apply.
            if (profile != null && !profile.HasVipPass)
            {
                // The alert returns true for the first button, and only then is the shop opened on
                // its "Vip" section; either way the claim stops here.
                var goToShop = await AlertService.ShowCustomAlertAsync("نشان فاتحان", "برای دریافت این جایزه نیاز به نشان فاتحان دارید. آیا می‌خواهید نشان فاتحان را فعال کنید؟", "فعال‌سازی", "بستن", "#C9973B", "vip_pass_icon.jpg");
                if (goToShop)
                {
                    await GoToShopAsync("Vip");
                }
                return;
            }

            // Only level milestones the item marks as premium-claimable reach the server.
            if (!item.CanPremiumClaim) return;
            if (item.Type != RoadmapItemType.LevelMilestone) return;

            IsLoading = true;

            try
            {
                // Same flow as the normal claim but against the premium endpoint and the premium
                // claimed list.
                var response = await _apiClient.ClaimPremiumProgressionRewardAsync(_gameState.Token, item.RequiredValue);
                if (response != null && response.Success)
                {
                    // Mark premium track item as claimed
                    item.IsPremiumClaimed = true;

                    // Update player profile locally
                    if (profile != null)
                    {
                        if (profile.ClaimedPremiumProgressionLevels == null)
                            profile.ClaimedPremiumProgressionLevels = new List<int>();
                        if (!profile.ClaimedPremiumProgressionLevels.Contains(item.RequiredValue))
                            profile.ClaimedPremiumProgressionLevels.Add(item.RequiredValue);

                        profile.Coins = response.Coins;
                        profile.Gems = response.Gems;

                        if (!string.IsNullOrEmpty(response.RewardedChest))
                        {
                            if (profile.Chests == null)
                                profile.Chests = new List<Chest>();
                            profile.Chests.Add(new Chest { ChestTemplateId = response.RewardedChest, Status = ChestStatus.Closed });
                        }

                        if (response.RewardedHero.HasValue)
                        {
                            if (profile.UnlockedHeroes == null)
                                profile.UnlockedHeroes = new List<HeroType>();
                            if (!profile.UnlockedHeroes.Contains(response.RewardedHero.Value))
                                profile.UnlockedHeroes.Add(response.RewardedHero.Value);
                        }
                    }

                    // Uses a fixed success text on this path, not response.Message.
                    await AlertService.ShowRewardAlertAsync("تبریک!", "پاداش ویژه با موفقیت دریافت شد.", item.PremiumImageUrl, item.PremiumIcon);
                }
                else
                {
                    // A null response shows the default premium error text.
                    await AlertService.ShowCustomAlertAsync("خطا", response?.Message ?? "خطا در دریافت پاداش ویژه!", "باشه");
                }
            }
            catch
            {
                await AlertService.ShowCustomAlertAsync("خطا", "مشکلی در ارتباط با سرور پیش آمد.", "باشه");
            }
            finally
            {
                IsLoading = false;
            }
        }

        [RelayCommand]
        public async Task GoToShopAsync(string? section = null)
        {
            // A null section means "Vip", so calling the command with no argument opens the same
            // section as the pass prompt.
            await NavigationHelper.GoToAsync<Dratador.AncientDomination.Pages.GameShopPage>(section ?? "Vip");
        }

        /// <summary>
        /// Chest and any unlisted reward type share the same gift icon.
        /// </summary>
        private string GetIconForReward(RewardType rewardType)
        {
            return rewardType switch
            {
                RewardType.Coin => "💰",
                RewardType.Gem => "💎",
                RewardType.Chest => "🎁",
                RewardType.Hero => "🦸‍♂️",
                _ => "🎁"
            };
        }

        /// <summary>
        /// Chests always get an image, falling back to the rookie image even for an empty id;
        /// heroes get one only on a registry match; coins and gems get one fixed image whatever the
        /// amount; any other type gives null.
        /// </summary>
        private string? GetImageUrlForReward(RewardType type, string targetId)
        {
            if (type == RewardType.Chest)
            {
                if (!string.IsNullOrEmpty(targetId))
                {
                    // Try to get closed image URL from registry
                    if (GameDataRegistry.Chests.TryGetValue(targetId, out var info) && !string.IsNullOrWhiteSpace(info.ClosedImageUrl))
                    {
                        return GameConfig.GetImagePath(info.ClosedImageUrl);
                    }

                    // Fallback: match image file based on target string content
                    if (targetId.Contains("Wooden", StringComparison.OrdinalIgnoreCase) ||
                        targetId.Contains("Rookie", StringComparison.OrdinalIgnoreCase))
                    {
                        // Keywords are tested in order and the first match wins, so an id
                        // containing both "Golden" and "Warrior" gets the warrior image.
                        return GameConfig.GetImagePath("chest_rookie.jpg");
                    }
                    if (targetId.Contains("Silver", StringComparison.OrdinalIgnoreCase) ||
                        targetId.Contains("Warrior", StringComparison.OrdinalIgnoreCase))
                    {
                        return GameConfig.GetImagePath("chest_warrior.jpg");
                    }
                    if (targetId.Contains("Golden", StringComparison.OrdinalIgnoreCase) ||
                        targetId.Contains("Commander", StringComparison.OrdinalIgnoreCase))
                    {
                        return GameConfig.GetImagePath("chest_commander.jpg");
                    }
                    if (targetId.Contains("Legendary", StringComparison.OrdinalIgnoreCase))
                    {
                        return GameConfig.GetImagePath("chest_legendary.jpg");
                    }
                }
                return GameConfig.GetImagePath("chest_rookie.jpg"); // Default
            }
            else if (type == RewardType.Hero)
            {
                if (!string.IsNullOrEmpty(targetId))
                {
                    // Same space and zero-width non-joiner stripping as the era hero lookup, so
                    // both find the same hero for the same text.
                    string cleanHName = targetId.Replace(" ", "").Replace("\u200C", "");
                    var foundHero = GameDataRegistry.Heroes.Values.FirstOrDefault(h =>
                        h.Name.Replace(" ", "").Replace("\u200C", "") == cleanHName ||
                        h.Id.ToString().Equals(cleanHName, StringComparison.OrdinalIgnoreCase));

                    if (foundHero != null)
                    {
                        return foundHero.GetImageSource(1);
                    }
                }
            }
            else if (type == RewardType.Coin)
            {
                return GameConfig.GetImagePath("coins_5000.jpg");
            }
            else if (type == RewardType.Gem)
            {
                return GameConfig.GetImagePath("gems_50.jpg");
            }
            return null;
        }

        /// <summary>
        /// A found hero gives its registry name; a hero that is not found or has an empty id falls
        /// through to the amount text. Chests always return a chest name and never show the amount;
        /// a coin reward of 500 gives 500 followed by the coin word.
        /// </summary>
        private string GetTitleForReward(RewardType type, int amount, string targetId)
        {
            if (type == RewardType.Hero && !string.IsNullOrEmpty(targetId))
            {
                string cleanHName = targetId.Replace(" ", "").Replace("\u200C", "");
                var foundHero = GameDataRegistry.Heroes.Values.FirstOrDefault(h =>
                    h.Name.Replace(" ", "").Replace("\u200C", "") == cleanHName ||
                    h.Id.ToString().Equals(cleanHName, StringComparison.OrdinalIgnoreCase));

                if (foundHero != null)
                {
                    return foundHero.Name; // Use human-readable Persian name from registry
                }
            }
            else if (type == RewardType.Chest)
            {
                string chestName = "صندوق";
                if (!string.IsNullOrEmpty(targetId))
                {
                    // The registry name comes first; the keyword fallbacks use the same order as
                    // the image helper, and anything else keeps the generic chest word.
                    if (GameDataRegistry.Chests.TryGetValue(targetId, out var info) && !string.IsNullOrWhiteSpace(info.Name))
                    {
                        chestName = info.Name;
                    }
                    else if (targetId.Contains("Wooden", StringComparison.OrdinalIgnoreCase) ||
                             targetId.Contains("Rookie", StringComparison.OrdinalIgnoreCase))
                    {
                        chestName = "صندوق چوبی";
                    }
                    else if (targetId.Contains("Silver", StringComparison.OrdinalIgnoreCase) ||
                             targetId.Contains("Warrior", StringComparison.OrdinalIgnoreCase))
                    {
                        chestName = "صندوق نقره‌ای";
                    }
                    else if (targetId.Contains("Golden", StringComparison.OrdinalIgnoreCase) ||
                             targetId.Contains("Commander", StringComparison.OrdinalIgnoreCase))
                    {
                        chestName = "صندوق طلایی";
                    }
                    else if (targetId.Contains("Legendary", StringComparison.OrdinalIgnoreCase))
                    {
                        chestName = "صندوق افسانه‌ای";
                    }
                }
                return chestName;
            }

            return $"{amount} {TranslateRewardType(type)}";
        }

        /// <summary>
        /// Types outside the four listed fall back to the enum's own name.
        /// </summary>
        private string TranslateRewardType(RewardType rewardType)
        {
            return rewardType switch
            {
                RewardType.Coin => "سکه",
                RewardType.Gem => "الماس",
                RewardType.Chest => "صندوق",
                RewardType.Hero => "قهرمان",
                _ => rewardType.ToString()
            };
        }

        /// <summary>
        /// Numbers 1 to 20 get word ordinals; anything else becomes the digits plus a suffix, so 21
        /// gives "21م" and 0 gives "0م".
        /// </summary>
        private string GetPersianOrdinal(int number)
        {
            return number switch
            {
                1 => "اول",
                2 => "دوم",
                3 => "سوم",
                4 => "چهارم",
                5 => "پنجم",
                6 => "ششم",
                7 => "هفتم",
                8 => "هشتم",
                9 => "نهم",
                10 => "دهم",
                11 => "یازدهم",
                12 => "دوازدهم",
                13 => "سیزدهم",
                14 => "چهاردهم",
                15 => "پانزدهم",
                16 => "شانزدهم",
                17 => "هفدهم",
                18 => "هجدهم",
                19 => "نوزدهم",
                20 => "بیستم",
                _ => number.ToString() + "م"
            };
        }

        /// <summary>
        /// Generated hook for IsLoading; needed because IsNotLoading has no field of its own to
        /// raise a notification.
        /// </summary>
        partial void OnIsLoadingChanged(bool value)
        {
            OnPropertyChanged(nameof(IsNotLoading));
        }

        partial void OnIsVipChanged(bool value)
        {
            // Setting the generated property raises IsNotVip's own change notification, keeping
            // both flags in step.
            IsNotVip = !value;
        }
    }
}
