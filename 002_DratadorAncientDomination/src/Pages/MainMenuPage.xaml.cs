/*
 * Drives the main menu screen. Each time the page appears it restarts music, refreshes the player
 * profile from the server, and shows the hero with a looping breathing animation. It also picks
 * the era name and background from the progression levels by score, and loads three chest slots
 * into the bound Chests collection. A one-second timer refreshes every slot's status on the main
 * thread. Tapping a chest branches on its status: a locked chest starts unlocking, a claimable one
 * is claimed and its rewards shown, and an unlocking one opens a gem speed-up modal whose pending
 * chest id and cost live in fields read by the confirm and cancel handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Timers;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Converters;
using Dratador.AncientDomination.Views;

namespace Dratador.AncientDomination.Pages;

public partial class MainMenuPage : ContentPage
{
    /// <summary>
    /// Used for the profile, progression, chest and tutorial calls; supplied through the
    /// constructor.
    /// </summary>
    private readonly GameApiClient _apiClient;
    /// <summary>
    /// Holds the session token and the current player; RefreshProfileAsync overwrites CurrentPlayer
    /// whenever the server returns a profile.
    /// </summary>
    private readonly GameState _gameState;
    /// <summary>
    /// Cancelled in OnDisappearing to stop the door pulse animation that OnAppearing starts.
    /// </summary>
    private CancellationTokenSource? _pulseCts;
    
    /// <summary>
    /// Holds one view model per slot, in slot order. The first LoadChestsAsync adds three, and
    /// later loads only swap each one's Chest, so the bound objects stay the same.
    /// </summary>
    public ObservableCollection<ChestViewModel> Chests { get; set; } = new ObservableCollection<ChestViewModel>();
    /// <summary>
    /// Created on first start and reused afterwards; OnAppearing starts it and OnDisappearing stops
    /// it.
    /// </summary>
    private System.Timers.Timer? _chestTimer;
    /// <summary>
    /// Id of the chest offered in the speed-up modal. Cancel and a successful confirm reset it to
    /// null, and confirm does nothing while it is null or empty.
    /// </summary>
    private string? _speedUpChestId;
    /// <summary>
    /// Gem price fixed when the modal opened; confirm compares it with the player's gems before
    /// calling the server.
    /// </summary>
    private int _speedUpGemCost;
    private bool _isAdvisorClosedLocally;
    private bool _isAdvisorClosing;

    public MainMenuPage(GameApiClient apiClient, GameState gameState)
    {
        InitializeComponent();
        _apiClient = apiClient;
        _gameState = gameState;
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // Layout can report a zero height, so those passes are skipped. Otherwise the advisor
        // overlay is kept square at 56% of the page height: a height of 800 gives 448 by 448.
        if (height > 0)
        {
            double newSize = height * 0.56;
            TutorialAdvisorOverlay.HeightRequest = newSize;
            TutorialAdvisorOverlay.WidthRequest = newSize;
        }
    }

    /// <summary>
    /// This is an async void override, so the catch below keeps failures from the awaited loads
    /// from escaping to the dispatcher.
    /// </summary>
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        
        // Ensure HUD is visible when returning from battles
        TopHud.Opacity = 1;
        TopHud.Scale = 1;
        VersionLabel.Text = "v" + Microsoft.Maui.ApplicationModel.AppInfo.Current.VersionString;

        // Ensure chest container is visible when returning from other screens
        ChestsContainer.Opacity = 1;
        ChestsContainer.Scale = 1;

        // A failure at any step skips the steps after it. The finally block still starts the pulse
        // and the chest timer, so the page stays animated with whatever data did load.
        try
        {
            await MusicService.PlayTrackAsync(MusicService.MusicType.MainMusic, true);
            // Runs before TopHud.UpdateUI and the hero update so both show the values just
            // fetched.
            await RefreshProfileAsync();
            TopHud.UpdateUI();
            // Added on each appearance and removed in OnDisappearing, so returning to the page
            // does not stack handlers.
            TopHud.AdvisorRequested += TopHud_AdvisorRequested;

            await MusicService.StartMusicAsync();
            UpdateHeroImageAndAnimate();
            await UpdateEraNameAsync();
            await LoadChestsAsync();
        }
        catch (Exception)
        {
            // Ignore
        }
        finally
        {
            // Start door breathing animation
            StartPulseAnimation();
            StartChestTimer();
        }
    }

    /// <summary>
    /// Sets the era label and background from the highest empire the player's score reaches. Any
    /// exception is swallowed and leaves the current label and image in place.
    /// </summary>
    private async System.Threading.Tasks.Task UpdateEraNameAsync()
    {
        try
        {
            var levels = await _apiClient.GetProgressionLevelsAsync();
            // With no levels or no current player, nothing on screen is changed.
            if (levels != null && levels.Any() && _gameState.CurrentPlayer != null)
            {
                int playerScore = _gameState.CurrentPlayer.TotalScore;
                // Default empire name and image, used when the score is below every empire's
                // threshold.
                string currentEmpire = "عصر هخامنشیان";
                string currentEraImage = "persia.png";
                bool isCustomEraImage = false;
                
                string? lastEmpireName = null;
                // Levels are visited in ascending score order, so the last empire reached wins.
                // Only the first level in each run of equal empire names is tested, so an empire's
                // threshold is its lowest level's score. For example, with A at 0, A at 100 and B
                // at 500, a score of 300 gives A and a score of 500 gives B.
                foreach (var level in levels.OrderBy(l => l.RequiredScore))
                {
                    if (!string.IsNullOrEmpty(level.EmpireName) && level.EmpireName != lastEmpireName)
                    {
                        lastEmpireName = level.EmpireName;
                        if (playerScore >= level.RequiredScore)
                        {
                            currentEmpire = level.EmpireName;
                            if (!string.IsNullOrEmpty(level.Image))
                            {
                                currentEraImage = level.Image;
                                isCustomEraImage = true;
                            }
                            else
                            {
                                currentEraImage = "persia.png";
                                isCustomEraImage = false;
                            }
                        }
                    }
                }

                // Label and image changes are posted to the main thread because this code runs
                // after awaits.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (EraNameLabel != null)
                    {
                        EraNameLabel.Text = currentEmpire;
                    }
                    if (CenterBoxBackgroundImage != null && !string.IsNullOrEmpty(currentEraImage))
                    {
                        // With a local resource base path, custom images come from
                        // GameConfig.GetEraImagePath and the default from its "empires" folder.
                        // Without one, the bare file name is used as the image source.
                        if (!string.IsNullOrEmpty(GameConfig.LocalResourceBasePath))
                        {
                            // Custom era images use GameConfig.GetEraImagePath(), otherwise the local "empires" folder
                            string imagePath = isCustomEraImage
                                ? GameConfig.GetEraImagePath(currentEraImage)
                                : Path.Combine(GameConfig.LocalResourceBasePath, "empires", currentEraImage);
                            CenterBoxBackgroundImage.Source = ImageSource.FromFile(imagePath);
                        }
                        else
                        {
                            CenterBoxBackgroundImage.Source = currentEraImage;
                        }
                    }
                });
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Shows the score in Persian digits, and the hero image for the hero's stored level, with a
    /// looping float animation.
    /// </summary>
    private void UpdateHeroImageAndAnimate()
    {
        if (_gameState.CurrentPlayer != null)
        {
            ScoreLabel.Text = SharedHudView.ToPersianNumbers(_gameState.CurrentPlayer.TotalScore.ToString());
            
            if (GameDataRegistry.Heroes.TryGetValue(_gameState.CurrentPlayer.HeroType, out var heroInfo))
            {
                // A hero with no entry in HeroLevels, or a null HeroLevels map, is shown at level
                // 1.
                int lvl = 1;
                if (_gameState.CurrentPlayer.HeroLevels != null &&
                    _gameState.CurrentPlayer.HeroLevels.TryGetValue(heroInfo.Id, out int heroLevel))
                {
                    lvl = heroLevel;
                }
                HeroFullImage.Source = heroInfo.GetImageSource(lvl);
                HeroFullImage.IsVisible = true;

                // Stop any existing breathing animation
                this.AbortAnimation("BreathingAnim");

                // Create a simple breathing up-down floating and scale animation
                var breathingAnimation = new Animation();

                // Each 3000 ms cycle grows the image to 1.02 and lifts it by 5 units over the
                // first half, then reverses over the second half. It is sampled every 16 ms.
                var scaleUp = new Animation(v => HeroFullImage.Scale = v, 1.0, 1.02, Easing.SinInOut);
                var floatUp = new Animation(v => HeroFullImage.TranslationY = v, 0, -5, Easing.SinInOut);
                var scaleDown = new Animation(v => HeroFullImage.Scale = v, 1.02, 1.0, Easing.SinInOut);
                var floatDown = new Animation(v => HeroFullImage.TranslationY = v, -5, 0, Easing.SinInOut);

                breathingAnimation.Add(0.0, 0.5, scaleUp);
                breathingAnimation.Add(0.0, 0.5, floatUp);
                breathingAnimation.Add(0.5, 1.0, scaleDown);
                breathingAnimation.Add(0.5, 1.0, floatDown);

                // Loop forever
                breathingAnimation.Commit(this, "BreathingAnim", 16, 3000, null, null, () => true);
            }
            else
            {
                // Hidden when the player's hero type has no registry entry.
                HeroFullImage.IsVisible = false;
            }
        }
        else
        {
            HeroFullImage.IsVisible = false;
        }
    }

    /// <summary>
    /// Does nothing without a token. A null profile leaves the stored player as it was; otherwise
    /// the new profile replaces it and the tutorial advisor is refreshed on the main thread.
    /// </summary>
    private async System.Threading.Tasks.Task RefreshProfileAsync()
    {
        if (string.IsNullOrEmpty(_gameState.Token)) return;

        var profile = await _apiClient.GetMyProfileAsync(_gameState.Token);
        if (profile != null)
        {
            _gameState.CurrentPlayer = profile;
            MainThread.BeginInvokeOnMainThread(() => UpdateTutorialAdvisorUI());
        }
    }

    /// <summary>
    /// Stops the pulse and the timer but keeps the timer object, so StartChestTimer can restart it
    /// on the next appearance.
    /// </summary>
    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        TopHud.AdvisorRequested -= TopHud_AdvisorRequested;
        _pulseCts?.Cancel();
        _chestTimer?.Stop();
    }

    /// <summary>
    /// Matches server chests to slots 0 to 2 by SlotIndex. Chests with other indexes are ignored,
    /// and a slot with no match gets a null chest. A null response sets all three slots to null.
    /// </summary>
    private async System.Threading.Tasks.Task LoadChestsAsync()
    {
        if (string.IsNullOrEmpty(_gameState.Token)) return;
        
        var chests = await _apiClient.GetChestsAsync(_gameState.Token);
        
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // The first load creates the three view models. Later loads only assign Chest, which
            // keeps Chests at three entries.
            if (Chests.Count == 0)
            {
                for (int i = 0; i < 3; i++)
                {
                    var chest = chests?.FirstOrDefault(x => x.SlotIndex == i);
                    Chests.Add(new ChestViewModel(chest));
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    var chest = chests?.FirstOrDefault(x => x.SlotIndex == i);
                    if (i < Chests.Count)
                    {
                        Chests[i].Chest = chest;
                    }
                }
            }
        });
    }

    private void StartChestTimer()
    {
        if (_chestTimer == null)
        {
            // Elapsed fires on a thread-pool thread, so each tick posts the status refresh to the
            // main thread.
            _chestTimer = new System.Timers.Timer(1000);
            _chestTimer.Elapsed += (s, e) =>
            {
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    foreach (var chestVM in Chests)
                    {
                        chestVM.UpdateStatus();
                    }
                });
            };
        }
        _chestTimer.Start();
    }

    /// <summary>
    /// Reads the slot's view model from the CommandParameter of the tapped view's first gesture
    /// recognizer. Taps on empty slots, or on views without a tap recognizer, do nothing after the
    /// press animation.
    /// </summary>
    private async void OnChestClicked(object sender, EventArgs e)
    {
        if (sender is View view)
        {
            await AnimateButtonPress(view);
            // Find ChestViewModel from the tap gesture's CommandParameter
            var tapGesture = view.GestureRecognizers.FirstOrDefault() as TapGestureRecognizer;
            if (tapGesture != null)
            {
                var param = tapGesture.CommandParameter;
                if (param is ChestViewModel chestVM && chestVM.HasChest)
                {
                    // READY (0) -> Server Start Unlock (Mission 12)
                    if (chestVM.Chest.Status == ChestStatus.Locked)
                    {
                        // Check if any chest is currently UNLOCKING or CLAIMABLE
                        if (Chests.Any(c => c.HasChest && (c.Chest.Status == ChestStatus.Unlocking || c.Chest.Status == ChestStatus.Claimable)))
                        {
                            await ToastService.ShowErrorAsync("شما قبلاً یک صندوق در حال باز شدن یا آماده دریافت دارید.");
                            return;
                        }

                        // On success the returned chest replaces this slot's chest in place. A
                        // null result reloads all slots instead.
                        var updatedChest = await _apiClient.StartUnlockChestAsync(_gameState.Token, chestVM.Chest.Id);
                        if (updatedChest != null)
                        {
                            // Update local view-model instead of reloading whole collection (stops flickering and jumps)
                            chestVM.Chest = updatedChest;
                            chestVM.UpdateStatus();

                            // Not awaited; the tutorial action is sent in the background and its
                            // result is ignored.
                            _ = _apiClient.TriggerTutorialActionAsync(_gameState.Token, MissionActionType.OpenChest);
                        }
                        else
                        {
                            await LoadChestsAsync();
                        }
                    }
                    // CLAIMABLE (2) -> Server Claim
                    else if (chestVM.Chest.Status == ChestStatus.Claimable)
                    {
                        // A non-empty response must be JSON with integer "coins" and "gems". The
                        // "tokens" and "troopCards" maps are optional and default to empty
                        // dictionaries.
                        var response = await _apiClient.ClaimChestRewardAsync(_gameState.Token, chestVM.Chest.Id);
                        if (!string.IsNullOrEmpty(response))
                        {
                            using var doc = System.Text.Json.JsonDocument.Parse(response);
                            int coins = doc.RootElement.GetProperty("coins").GetInt32();
                            int gems = doc.RootElement.GetProperty("gems").GetInt32();
                            
                            // When the template is not in the registry, chestInfo is null and a
                            // default name is used.
                            string chestName = GameDataRegistry.Chests.TryGetValue(chestVM.Chest.ChestTemplateId, out var chestInfo) ? chestInfo.Name : "صندوق";
                            
                            // Resolve opened chest image
                            string rawChestImg = null;
                            if (chestInfo != null && !string.IsNullOrWhiteSpace(chestInfo.OpenedImageUrl))
                            {
                                rawChestImg = chestInfo.OpenedImageUrl;
                            }
                            else if (chestInfo != null && !string.IsNullOrWhiteSpace(chestInfo.ClosedImageUrl))
                            {
                                // Builds the opened image name from the closed one:
                                // "gold_closed.png" becomes "gold_open.png", and "gold_closed.jpg"
                                // becomes "gold.jpg" and then "gold_open.png".
                                rawChestImg = chestInfo.ClosedImageUrl.Replace("_closed", "").Replace(".png", "_open.png").Replace(".jpg", "_open.png");
                            }
                            else
                            {
                                // Last fallback from the template id, lowercased: a template
                                // "Gold" gives "gold_open.png".
                                rawChestImg = $"{chestVM.Chest.ChestTemplateId}_open.png".ToLower();
                            }
                            var converter = new LocalImageConverter();
                            // The converter resolves the name to a local path; if it returns
                            // anything but a string, the raw name is used.
                            var openedChestImg = converter.Convert(rawChestImg, typeof(string), null, null) as string ?? rawChestImg;

                            var tokens = new Dictionary<string, int>();
                            if (doc.RootElement.TryGetProperty("tokens", out var tokensElem))
                            {
                                var rawTokens = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, int>>(tokensElem.GetRawText());
                                if (rawTokens != null) tokens = rawTokens;
                            }
                            
                            var troopCards = new Dictionary<string, int>();
                            if (doc.RootElement.TryGetProperty("troopCards", out var troopCardsElem))
                            {
                                var rawTroops = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, int>>(troopCardsElem.GetRawText());
                                if (rawTroops != null) troopCards = rawTroops;
                            }
                            
                            // Not awaited, so the chests, profile and HUD refresh while the reward
                            // modal is showing.
                            RewardModal.ShowRewardModalAsync(chestName, openedChestImg, coins, gems, tokens, troopCards);
                            
                            await LoadChestsAsync();
                            await RefreshProfileAsync();
                            TopHud.UpdateUI();
                        }
                        else
                        {
                            await LoadChestsAsync();
                        }
                    }
                    // UNLOCKING (1) -> Show SpeedUp Modal
                    else if (chestVM.Chest.Status == ChestStatus.Unlocking)
                    {
                        // A chest with no start time does nothing when tapped.
                        if (chestVM.Chest.UnlockStartTime.HasValue)
                        {
                            var templateId = chestVM.Chest.ChestTemplateId;
                            // Templates missing from the registry are treated as taking one minute
                            // to unlock.
                            var unlockTime = !string.IsNullOrEmpty(templateId) && GameDataRegistry.Chests.ContainsKey(templateId) 
                                ? GameDataRegistry.Chests[templateId].UnlockTime 
                                : TimeSpan.FromMinutes(1);
                                
                            var endTime = chestVM.Chest.UnlockStartTime.Value + unlockTime;
                            var timeRemaining = endTime - DateTime.UtcNow;
                            // If the unlock time has already passed, no modal opens; the timer
                            // tick will update the slot's status.
                            if (timeRemaining.TotalSeconds > 0)
                            {
                                _speedUpChestId = chestVM.Chest.Id;
                                // Costs one gem per started ten minutes, with a minimum of one.
                                // For example, 25 minutes left gives ceil(2.5) = 3 gems, and 30
                                // seconds left gives 1.
                                _speedUpGemCost = Math.Max(1, (int)Math.Ceiling(timeRemaining.TotalMinutes / 10.0)); // Cost in gems
                                
                                string chestName = "صندوق";
                                if (GameDataRegistry.Chests.TryGetValue(templateId, out var chestInfo))
                                {
                                    chestName = chestInfo.Name;
                                }
                                
                                SpeedUpMessageLabel.Text = $"با پرداخت {_speedUpGemCost} الماس {chestName} رو همین الان باز کنید!";
                                SpeedUpGemCostLabel.Text = _speedUpGemCost.ToString();
                                SpeedUpModalOverlay.IsVisible = true;
                            }
                        }
                    }
                }
            }
        }
    }

    private void OnSpeedUpCancelClicked(object sender, EventArgs e)
    {
        // Clearing the pending id makes a later confirm return immediately.
        SpeedUpModalOverlay.IsVisible = false;
        _speedUpChestId = null;
    }

    private async void OnSpeedUpConfirmClicked(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(_speedUpChestId)) return;
        
        // Gem balance check
        if (_gameState.CurrentPlayer!.Gems < _speedUpGemCost)
        {
            await ToastService.ShowErrorAsync("الماس کافی ندارید.");
            SpeedUpModalOverlay.IsVisible = false;
            return;
        }
        
        // The id is copied and cleared before the await, so a second confirm tap during the
        // request returns at the guard above.
        var chestIdToOpen = _speedUpChestId;
        SpeedUpModalOverlay.IsVisible = false;
        _speedUpChestId = null;
        
        var response = await _apiClient.SpeedUpChestUnlockAsync(_gameState.Token, chestIdToOpen);
        if (!string.IsNullOrEmpty(response))
        {
            using var doc = System.Text.Json.JsonDocument.Parse(response);
            int coins = doc.RootElement.GetProperty("coins").GetInt32();
            int gems = doc.RootElement.GetProperty("gems").GetInt32();
            
            // The chest is looked up before the reload so its name and image can be shown. If it
            // is missing, the default name and "chest_default_open.png" are used.
            var chestVm = Chests.FirstOrDefault(c => c.HasChest && c.Chest.Id == chestIdToOpen);
            string chestName = "صندوق";
            string rawChestImg = "chest_default_open.png";
            
            if (chestVm != null && GameDataRegistry.Chests.TryGetValue(chestVm.Chest.ChestTemplateId, out var chestInfo))
            {
                chestName = chestInfo.Name;
                if (!string.IsNullOrWhiteSpace(chestInfo.OpenedImageUrl))
                {
                    rawChestImg = chestInfo.OpenedImageUrl;
                }
                else if (!string.IsNullOrWhiteSpace(chestInfo.ClosedImageUrl))
                {
                    rawChestImg = chestInfo.ClosedImageUrl.Replace("_closed", "").Replace(".png", "_open.png").Replace(".jpg", "_open.png");
                }
                else
                {
                    rawChestImg = $"{chestVm.Chest.ChestTemplateId}_open.png".ToLower();
                }
            }
            var converter = new LocalImageConverter();
            var openedChestImg = converter.Convert(rawChestImg, typeof(string), null, null) as string ?? rawChestImg;

            var tokens = new Dictionary<string, int>();
            if (doc.RootElement.TryGetProperty("tokens", out var tokensElem))
            {
                var rawTokens = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, int>>(tokensElem.GetRawText());
                if (rawTokens != null) tokens = rawTokens;
            }
            
            var troopCards = new Dictionary<string, int>();
            if (doc.RootElement.TryGetProperty("troopCards", out var troopCardsElem))
            {
                var rawTroops = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, int>>(troopCardsElem.GetRawText());
                if (rawTroops != null) troopCards = rawTroops;
            }
            
            RewardModal.ShowRewardModalAsync(chestName, openedChestImg, coins, gems, tokens, troopCards);
            
            // Chests reload before the profile, and the HUD is redrawn last, once the new gem and
            // coin totals are stored.
            await LoadChestsAsync();
            await RefreshProfileAsync();
            TopHud.UpdateUI();
        }
        else
        {
            await LoadChestsAsync();
        }
    }

    /// <summary>
    /// Plays the press animation and shows an info toast; empty slots have no server action.
    /// </summary>
    private async void OnEmptyChestClicked(object sender, EventArgs e)
    {
        if (sender is View view)
        {
            await AnimateButtonPress(view);
            await ToastService.ShowInfoAsync("این جایگاه صندوق خالی است. با پیروزی در نبردها صندوق به دست آورید.");
        }
    }
}
