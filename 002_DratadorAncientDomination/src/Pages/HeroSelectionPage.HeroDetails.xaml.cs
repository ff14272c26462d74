/*
 * Fills the hero details panel of the hero selection page and runs the unlock, upgrade and
 * default-hero actions for the selected hero. UpdateRightPanelInfo reads the player's level for
 * the hero from the shared _state and compares that level's stats with the next level's. From this
 * it sets the labels, progress bars and button states, which differ for locked, upgradable and
 * max-level heroes. An upgrade happens in two steps: OnUpgradeClicked only fills and shows the
 * modal, and ConfirmUpgrade_Clicked calls the server. On success it mirrors the new level, coins
 * and tokens locally, then rebuilds the list and reselects the hero through SelectHero. The rules
 * and story modals fade in and out, and the hardware back button closes them before it leaves the
 * page.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Converters;
using Dratador.AncientDomination.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Shapes;
using System.ComponentModel;

namespace Dratador.AncientDomination.Pages;

public partial class HeroSelectionPage : ContentPage
{
    /// <summary>
    /// Rebuilds the whole right panel from the player's current state, so callers run it again
    /// after any change to levels, tokens, coins or unlock status. factionColor only tints the
    /// faction label.
    /// </summary>
    private void UpdateRightPanelInfo(HeroInfo hero, Color factionColor)
    {
        var faction = GameDataRegistry.Factions[hero.Faction];
        
        // Creates an empty level map on first use, so the lookup below and later writes to the map
        // have a dictionary to work with.
        if (_state.CurrentPlayer.HeroLevels == null) _state.CurrentPlayer.HeroLevels = new();
        // A hero with no stored level counts as level 1. Nothing is written back for it.
        if (!_state.CurrentPlayer.HeroLevels.TryGetValue(hero.Id, out int currentLevel)) currentLevel = 1;

        FactionNameLabel.Text = faction.Icon + " " + faction.FarsiName;
        FactionNameLabel.TextColor = factionColor;

        HeroNameLabel.Text = hero.Name;
        HeroLevelLabel.Text = $"سطح {currentLevel}";
        HeroTraitLabel.Text = hero.Trait ?? "";

        // Story View Population
        ModalHeroStoryTitle.Text = $"داستان {hero.Name}";
        // A null Trait or Description turns into empty text inside the interpolation.
        ModalHeroLoreLabel.Text = $"{hero.Trait} از {faction.FarsiName}\n\n{hero.Description}";

        // If the hero has no Levels map or no entry for its current level, the stat, button and
        // token widgets keep whatever the previously shown hero left in them.
        if (hero.Levels != null && hero.Levels.TryGetValue(currentLevel, out var currInfo))
        {
            // Calculate base stats
            double maxBaseStat = 150;
            
            int att = currInfo.Ability.AttackPower;
            int def = currInfo.Ability.DefencePower;
            int magic = currInfo.Ability.ChancePower;
            int total = att + def + magic;

            // The total bar uses a scale of three stats, each measured against the 150 per-stat
            // maximum.
            double maxPossible = 450; // 150 * 3

            // The "next" values start equal to the current ones. At max level every diff then
            // comes out as zero.
            int nextAtt = att;
            int nextDef = def;
            int nextMagic = magic;
            int upgradeCost = 0;
            bool isMaxLevel = true;

            // The hero is at max level exactly when the table has no entry for currentLevel + 1.
            if (hero.Levels.TryGetValue(currentLevel + 1, out var nextInfo))
            {
                nextAtt = nextInfo.Ability.AttackPower;
                nextDef = nextInfo.Ability.DefencePower;
                nextMagic = nextInfo.Ability.ChancePower;
                upgradeCost = nextInfo.UpgradeCost;
                isMaxLevel = false;
            }

            int diffAtt = nextAtt - att;
            int diffDef = nextDef - def;
            int diffMagic = nextMagic - magic;

            // A null unlock list means the hero is treated as locked.
            bool isUnlocked = _state.CurrentPlayer.UnlockedHeroes != null && _state.CurrentPlayer.UnlockedHeroes.Contains(hero.Id);

            // Update Select Hero Button state
            SelectHeroButton.IsVisible = isUnlocked;
            // The select button appears only for unlocked heroes. For the hero that is already the
            // player's default, it is shown grey and disabled.
            if (isUnlocked)
            {
                if (_state.CurrentPlayer.HeroType == hero.Id)
                {
                    SelectHeroButton.Text = "قهرمان فعلی";
                    SelectHeroButton.IsEnabled = false;
                    SelectHeroButton.BackgroundColor = Colors.Gray;
                }
                else
                {
                    SelectHeroButton.Text = "انتخاب به عنوان پیش‌فرض";
                    SelectHeroButton.IsEnabled = true;
                    SelectHeroButton.BackgroundColor = Color.FromArgb("#4CAF50");
                }
            }

            // Each diff is the gain the next level would bring. For example, attack 40 now and 55
            // next shows "40 (+15)".
            SetStatLabel(AttackValueLabel, att, diffAtt, isUnlocked, isMaxLevel);
            SetStatLabel(DefenseValueLabel, def, diffDef, isUnlocked, isMaxLevel);
            SetStatLabel(MagicValueLabel, magic, diffMagic, isUnlocked, isMaxLevel);
            TotalValueLabel.Text = total.ToString();

            // Each bar is the stat divided by 150, capped at full. For example, attack 90 gives
            // 0.6 and attack 200 gives 1.0. Total 300 out of 450 gives about 0.67.
            double pAtt = Math.Min(1.0, att / maxBaseStat);
            double pDef = Math.Min(1.0, def / maxBaseStat);
            double pMagic = Math.Min(1.0, magic / maxBaseStat);
            double pTotal = Math.Min(1.0, total / maxPossible);

            // The bars animate only once the bar has a laid-out width. Before layout the values
            // are set directly, so a panel filled before the page is measured still shows the
            // right fill.
            if (AttackProgressBar.Width > 0)
            {
                AttackProgressBar.ProgressTo(pAtt, 600, Easing.CubicOut);
                DefenseProgressBar.ProgressTo(pDef, 600, Easing.CubicOut);
                MagicProgressBar.ProgressTo(pMagic, 600, Easing.CubicOut);
                TotalProgressBar.ProgressTo(pTotal, 800, Easing.SpringOut);
            }
            else
            {
                AttackProgressBar.Progress = pAtt;
                DefenseProgressBar.Progress = pDef;
                MagicProgressBar.Progress = pMagic;
                TotalProgressBar.Progress = pTotal;
            }

            // Tokens and Container Visibility Logic
            if (_state.CurrentPlayer.HeroTokens == null) _state.CurrentPlayer.HeroTokens = new();
            // A hero with no token entry gets 0 from the out parameter's default.
            _state.CurrentPlayer.HeroTokens.TryGetValue(hero.Id, out int heroTokens);

            if (isUnlocked)
            {
                UpgradeContainer.IsVisible = true;
                UnlockRightPanelContainer.IsVisible = false;
                TokensContainer.IsVisible = true;

                // At max level the token bar is shown full whatever the count, and the upgrade
                // button is locked.
                if (isMaxLevel)
                {
                    UpgradeButton.Text = "حداکثر سطح";
                    UpgradeButton.IsEnabled = false;
                    UpgradeButton.BackgroundColor = Colors.Gray;
                    HeroTokensLabel.Text = $"{heroTokens} (حداکثر)";
                    HeroTokensLabel.TextColor = Colors.LightGreen;
                    if (TokensProgressBar.Width > 0) TokensProgressBar.ProgressTo(1.0, 600, Easing.CubicOut);
                    else TokensProgressBar.Progress = 1.0;
                }
                else
                {
                    // nextInfo is non-null here, because isMaxLevel was cleared only when the
                    // next-level entry was found.
                    int requiredTokens = nextInfo.RequiredTokens;
                    HeroTokensLabel.Text = $"{heroTokens} / {requiredTokens}";
                    HeroTokensLabel.TextColor = heroTokens >= requiredTokens ? Colors.LightGreen : Colors.Orange;
                    
                    // The bar shows progress toward the next level's token requirement. For
                    // example, 7 of 10 tokens gives 0.7 with an orange label, and 12 of 10 caps at
                    // 1.0 with a green label.
                    double tokenProgress = Math.Min(1.0, (double)heroTokens / requiredTokens);
                    if (TokensProgressBar.Width > 0) TokensProgressBar.ProgressTo(tokenProgress, 600, Easing.CubicOut);
                    else TokensProgressBar.Progress = tokenProgress;

                    // An upgrade needs both enough coins for the next level's cost and enough
                    // tokens. Either one missing shows the locked label and a disabled button.
                    bool canUpgrade = _state.CurrentPlayer.Coins >= upgradeCost && heroTokens >= requiredTokens;
                    if (canUpgrade)
                    {
                        UpgradeButton.Text = $"⚔️ ارتقا به سطح {currentLevel + 1} ( {upgradeCost} 🪙)";
                        UpgradeButton.IsEnabled = true;
                        UpgradeButton.BackgroundColor = Color.FromArgb("#4CAF50");
                    }
                    else
                    {
                        UpgradeButton.Text = $"🔒 ارتقا به سطح {currentLevel + 1} ( {upgradeCost} 🪙)";
                        UpgradeButton.IsEnabled = false;
                        UpgradeButton.BackgroundColor = Colors.Gray;
                    }
                }
            }
            else
            {
                // A locked hero hides the upgrade area and shows the unlock area. The tokens area
                // stays visible so progress toward unlocking is still shown.
                UpgradeContainer.IsVisible = false;
                UnlockRightPanelContainer.IsVisible = true;
                TokensContainer.IsVisible = true;

                if (UnlockHeroStatusLabel != null)
                {
                    // Below the hero's unlock level the text shows the level needed. Otherwise a
                    // grey waiting message is shown.
                    if (_state.CurrentPlayer.Level < hero.UnlockLevel)
                    {
                        UnlockHeroStatusLabel.Text = $"🔒 بازگشایی در سطح {hero.UnlockLevel}";
                        UnlockHeroStatusLabel.TextColor = Colors.Orange;
                    }
                    else
                    {
                        UnlockHeroStatusLabel.Text = $"🔒 در انتظار ظهور قهرمان";
                        UnlockHeroStatusLabel.TextColor = Colors.Gray;
                    }
                }

                // The level-1 entry's token requirement is the threshold to enter, and 10 is used
                // when that lookup yields null.
                int requiredToEnter = hero.Levels?[1]?.RequiredTokens ?? 10;
                HeroTokensLabel.Text = $"{heroTokens} / {requiredToEnter}";
                HeroTokensLabel.TextColor = heroTokens >= requiredToEnter ? Colors.LightGreen : Colors.Orange;
                
                double tokenProgress = Math.Min(1.0, (double)heroTokens / requiredToEnter);
                if (TokensProgressBar.Width > 0) TokensProgressBar.ProgressTo(tokenProgress, 600, Easing.CubicOut);
                else TokensProgressBar.Progress = tokenProgress;
            }
        }
    }

    /// <summary>
    /// Writes the value as white text. A green bold "(+n)" span is added only for unlocked, non-max
    /// heroes with a positive gain, so zero or negative diffs show just the number.
    /// </summary>
    private void SetStatLabel(Label label, int currentValue, int diffValue, bool isUnlocked, bool isMaxLevel)
    {
        var fs = new FormattedString();
        fs.Spans.Add(new Span { Text = currentValue.ToString(), TextColor = Colors.White, FontSize = 11 });
        if (isUnlocked && !isMaxLevel && diffValue > 0)
        {
            fs.Spans.Add(new Span { Text = $" (+{diffValue})", TextColor = Colors.LightGreen, FontSize = 10, FontAttributes = FontAttributes.Bold });
        }
        label.FormattedText = fs;
    }

    /// <summary>
    /// Prepares and shows the upgrade modal without contacting the server. Nothing happens unless
    /// the hero has level entries for both its current level and the next one.
    /// </summary>
    private async void OnUpgradeClicked(object sender, EventArgs e)
    {
        if (_selectedHero == null) return;
        
        if (!_state.CurrentPlayer.HeroLevels.TryGetValue(_selectedHero.Id, out int currentLevel))
            currentLevel = 1;

        if (_selectedHero.Levels == null || !_selectedHero.Levels.TryGetValue(currentLevel + 1, out var nextInfo))
            return;

        if (_selectedHero.Levels == null || !_selectedHero.Levels.TryGetValue(currentLevel, out var currInfo))
            return;

        int cost = nextInfo.UpgradeCost;

        // Populate Modal
        var imgSrc = _selectedHero.GetImageSource(currentLevel + 1);
        UpgradeModalHeroImage.Source = ImageSource.FromFile(LocalImageConverter.ConvertStatic(imgSrc));
        UpgradeModalLevelText.Text = $"سطح {currentLevel} ← {currentLevel + 1}";
        
        // Resets the flash and "upgraded" text left over from a previous successful upgrade in the
        // same modal.
        UpgradeFlashEffect.Opacity = 0;
        UpgradeModalUpgradedText.IsVisible = false;
        UpgradeModalUpgradedText.Opacity = 0;
        UpgradeModalUpgradedText.Scale = 0.5;

        // Restores the confirm button from its close or error state to the pay-and-upgrade state.
        ConfirmUpgradeButton.Text = $"ارتقا با {cost} 🪙";
        ConfirmUpgradeButton.BackgroundColor = Color.FromArgb("#4CAF50");
        ConfirmUpgradeButton.IsEnabled = true;
        ConfirmUpgradeLoading.IsVisible = false;
        ConfirmUpgradeLoading.IsRunning = false;

        // Populate Stats comparison
        double maxBaseStat = 150;
        
        int curAtt = currInfo.Ability.AttackPower;
        int curDef = currInfo.Ability.DefencePower;
        int curMag = currInfo.Ability.ChancePower;
        
        int nxtAtt = nextInfo.Ability.AttackPower;
        int nxtDef = nextInfo.Ability.DefencePower;
        int nxtMag = nextInfo.Ability.ChancePower;

        // Passing unlocked and not-max forces the gain span to show for positive diffs.
        SetStatLabel(UpgradeModalAttackValue, curAtt, nxtAtt - curAtt, true, false);
        SetStatLabel(UpgradeModalDefenseValue, curDef, nxtDef - curDef, true, false);
        SetStatLabel(UpgradeModalMagicValue, curMag, nxtMag - curMag, true, false);

        // The bars start at the current values. ConfirmUpgrade_Clicked animates them to the next
        // level's values after success.
        UpgradeModalAttackBar.Progress = Math.Min(1.0, curAtt / maxBaseStat);
        UpgradeModalDefenseBar.Progress = Math.Min(1.0, curDef / maxBaseStat);
        UpgradeModalMagicBar.Progress = Math.Min(1.0, curMag / maxBaseStat);

        // Opacity is set to 0 before the modal becomes visible, so the fade starts from
        // transparent instead of flashing in.
        UpgradeModal.Opacity = 0;
        UpgradeModal.IsVisible = true;
        await UpgradeModal.FadeTo(1, 200, Easing.CubicOut);
    }

    /// <summary>
    /// Unlocks the selected hero on the server, then mirrors it in the local player state as the
    /// upgrade does: the hero joins UnlockedHeroes and its unlock cost leaves the coins.
    /// </summary>
    private async void OnUnlockClicked(object sender, EventArgs e)
    {
        // The hero is kept in a local because _selectedHero is cleared before it is reselected.
        var hero = _selectedHero;
        var apiClient = Application.Current.MainPage.Handler?.MauiContext?.Services.GetService<GameApiClient>();
        // A missing hero or client, or a failed server call, returns without any message and
        // leaves local state unchanged.
        if (hero == null || apiClient == null || !await apiClient.UnlockHeroAsync(_state.Token, hero.Id)) return;

        // The local state changes only after the server reports success.
        _state.CurrentPlayer.UnlockedHeroes.Add(hero.Id);
        _state.CurrentPlayer.Coins -= hero.UnlockCost;
        TopHud.UpdateUI();
        PopulateHeroesList();
        // Cleared before SelectHero is called with the same hero, in the same way the upgrade path
        // reselects.
        _selectedHero = null;
        if (_heroCards.TryGetValue(hero, out var card)) SelectHero(hero, card);
    }

    private async void CloseUpgradeModal_Tapped(object sender, EventArgs e)
    {
        // The modal is hidden only after the fade ends, so the fade-out is visible.
        await UpgradeModal.FadeTo(0, 200, Easing.CubicIn);
        UpgradeModal.IsVisible = false;
    }

    private async void ConfirmUpgrade_Clicked(object sender, EventArgs e)
    {
        if (_selectedHero == null) return;

        // The button text doubles as a mode flag. It equals the label set after a successful
        // upgrade, and in that mode a tap closes the modal instead of upgrading again.
        if (ConfirmUpgradeButton.Text == "بستن")
        {
            CloseUpgradeModal_Tapped(this, EventArgs.Empty);
            return;
        }

        var apiClient = Application.Current.MainPage.Handler?.MauiContext?.Services.GetService<GameApiClient>();
        if (apiClient == null) return;

        // The button is disabled while the request runs, so a second tap cannot send another
        // upgrade.
        ConfirmUpgradeButton.Text = "در حال ارتقا...";
        ConfirmUpgradeButton.IsEnabled = false;
        ConfirmUpgradeLoading.IsVisible = true;
        ConfirmUpgradeLoading.IsRunning = true;

        bool success = await apiClient.UpgradeHeroAsync(_state.CurrentPlayer.Token, _selectedHero.Id);
        
        // The level is read after the await but before the local update, so it is still the level
        // before the upgrade.
        if (!_state.CurrentPlayer.HeroLevels.TryGetValue(_selectedHero.Id, out int currentLevel))
            currentLevel = 1;

        if (success)
        {
            ConfirmUpgradeLoading.IsVisible = false;
            ConfirmUpgradeLoading.IsRunning = false;

            HeroLevelInfo? nextInfo = null;
            int cost = 0;
            int reqToken = 0;
            // If there is no next-level entry, cost and reqToken stay 0 and the local coins and
            // tokens are left as they were.
            if (_selectedHero.Levels != null && _selectedHero.Levels.TryGetValue(currentLevel + 1, out var nx))
            {
                nextInfo = nx;
                cost = nx.UpgradeCost;
                reqToken = nx.RequiredTokens;
            }

            // The indexer adds the entry when it is absent, so a hero that defaulted to level 1 is
            // stored as level 2.
            _state.CurrentPlayer.HeroLevels[_selectedHero.Id] = currentLevel + 1;

            _state.CurrentPlayer.Coins -= cost;
            if (_state.CurrentPlayer.HeroTokens != null && _state.CurrentPlayer.HeroTokens.ContainsKey(_selectedHero.Id))
            {
                // Tokens are clamped at zero. For example, 12 held minus 15 required gives -3,
                // which is stored as 0.
                _state.CurrentPlayer.HeroTokens[_selectedHero.Id] -= reqToken;
                if (_state.CurrentPlayer.HeroTokens[_selectedHero.Id] < 0)
                    _state.CurrentPlayer.HeroTokens[_selectedHero.Id] = 0;
            }

            TopHud.UpdateUI();
            
            // Repopulate list
            PopulateHeroesList();

            // Re-select current hero
            if (_heroCards.TryGetValue(_selectedHero, out var newCard))
            {
                // The hero is kept before _selectedHero is cleared, so SelectHero receives the
                // same hero again and refreshes the panel.
                var targetHero = _selectedHero;
                _selectedHero = null;
                SelectHero(targetHero, newCard);
            }
            else
            {
                // Falls back to looking up the hero by Id in the registry, in case the card map is
                // keyed by another instance of the same hero.
                var firstHero = GameDataRegistry.Heroes.Values.FirstOrDefault(h => h.Id == _selectedHero?.Id);
                if (firstHero != null && _heroCards.TryGetValue(firstHero, out var fCard))
                {
                    _selectedHero = null;
                    SelectHero(firstHero, fCard);
                }
                else
                {
                    // With no card to select, the panel is refreshed directly. A null glow color
                    // falls back to the fixed hex.
                    var factionColor = Color.FromArgb(GameDataRegistry.Factions[_selectedHero.Faction].GlowColorHex ?? "#C9973B");
                    UpdateRightPanelInfo(_selectedHero, factionColor);
                    UpgradeButton.IsEnabled = true;
                }
            }

            // Switches the button into its close mode, which is checked at the top of this
            // handler.
            ConfirmUpgradeButton.Text = "بستن";
            ConfirmUpgradeButton.BackgroundColor = Colors.Gray;
            ConfirmUpgradeButton.IsEnabled = true;

            double maxBaseStat = 150;

            // Animate bars
            if (nextInfo != null)
            {
                // The bars that OnUpgradeClicked set to the current stats now grow to the new
                // level's stats.
                UpgradeModalAttackBar.ProgressTo(Math.Min(1.0, nextInfo.Ability.AttackPower / maxBaseStat), 800, Easing.SpringOut);
                UpgradeModalDefenseBar.ProgressTo(Math.Min(1.0, nextInfo.Ability.DefencePower / maxBaseStat), 800, Easing.SpringOut);
                UpgradeModalMagicBar.ProgressTo(Math.Min(1.0, nextInfo.Ability.ChancePower / maxBaseStat), 800, Easing.SpringOut);
            }

            UpgradeModalUpgradedText.IsVisible = true;
            // The flash, fade and grow run together. After all three finish, the text settles back
            // to normal size while the flash fades out.
            var flashTask = UpgradeFlashEffect.FadeTo(1, 150, Easing.CubicOut);
            var textTask = UpgradeModalUpgradedText.FadeTo(1, 300, Easing.CubicOut);
            var textScaleTask = UpgradeModalUpgradedText.ScaleTo(1.2, 300, Easing.SpringOut);

            await Task.WhenAll(flashTask, textTask, textScaleTask);

            UpgradeModalUpgradedText.ScaleTo(1.0, 200, Easing.CubicInOut);
            await UpgradeFlashEffect.FadeTo(0, 400, Easing.CubicIn);
        }
        else
        {
            // The error text stays for two seconds. Then the panel is refreshed and the button
            // re-enabled.
            ConfirmUpgradeButton.Text = "خطا در ارتقا";
            ConfirmUpgradeButton.BackgroundColor = Colors.Red;
            ConfirmUpgradeLoading.IsVisible = false;
            ConfirmUpgradeLoading.IsRunning = false;

            await Task.Delay(2000);
            var factionColor = Color.FromArgb(GameDataRegistry.Factions[_selectedHero.Faction].GlowColorHex ?? "#C9973B");
            UpdateRightPanelInfo(_selectedHero, factionColor);
            ConfirmUpgradeButton.IsEnabled = true;

            // The pay-and-upgrade label comes back only when a next-level entry exists. Otherwise
            // the button stays enabled but keeps the error text.
            if (_selectedHero.Levels != null && _selectedHero.Levels.TryGetValue(currentLevel + 1, out var errorUpgradeInfo))
            {
                ConfirmUpgradeButton.Text = $"ارتقا با {errorUpgradeInfo.UpgradeCost} 🪙";
                ConfirmUpgradeButton.BackgroundColor = Color.FromArgb("#4CAF50");
            }
        }
    }

    private async void OnBackTapped(object sender, EventArgs e)
    {
        await NavigationHelper.GoBackAsync();
    }

    private async void OnGameShopClicked(object sender, EventArgs e)
    {
        // A short shrink and grow gives press feedback before the page navigates.
        if (sender is View vw) { await vw.ScaleTo(0.9, 100); await vw.ScaleTo(1.0, 100); }
        await NavigationHelper.GoToAsync("GameShopPage");
    }

    /// <summary>
    /// Makes the selected hero the player's default and leaves the page.
    /// </summary>
    private async void OnSelectHeroDefaultClicked(object sender, EventArgs e)
    {
        if (_selectedHero == null) return;

        var apiClient = Application.Current.MainPage.Handler?.MauiContext?.Services.GetService<GameApiClient>();
        // Without a client or token, the choice is saved only locally and the page closes at once.
        if (apiClient != null && !string.IsNullOrEmpty(_state.Token))
        {
            SelectHeroButton.IsEnabled = false;
            SelectHeroButton.Text = "در حال ذخیره...";

            bool success = await apiClient.SelectHeroAsync(_state.Token, _selectedHero.Id, _selectedHero.Faction);

            if (success)
            {
                // The local default changes only after the server accepts it. On failure the user
                // sees an alert and the button is restored.
                _state.CurrentPlayer.HeroType = _selectedHero.Id;
                await Navigation.PopAsync(); // Back to city
            }
            else
            {
                await DisplayAlert("خطا", "خطا در ارتباط با سرور", "تایید");
                SelectHeroButton.IsEnabled = true;
                SelectHeroButton.Text = "انتخاب به عنوان پیش‌فرض";
            }
        }
        else
        {
            _state.CurrentPlayer.HeroType = _selectedHero.Id;
            await Navigation.PopAsync();
        }
    }

    private async void OnRulesTapped(object sender, EventArgs e)
    {
        // Same press feedback as the shop button, then the rules modal fades in from transparent.
        if (sender is View vw) { await vw.ScaleTo(0.9, 100); await vw.ScaleTo(1.0, 100); }
        
        RulesModal.Opacity = 0;
        RulesModal.IsVisible = true;
        await RulesModal.FadeTo(1, 200, Easing.CubicOut);
    }

    private async void CloseRulesModal_Tapped(object sender, EventArgs e)
    {
        // The modal is hidden only after the fade-out completes.
        await RulesModal.FadeTo(0, 200, Easing.CubicIn);
        RulesModal.IsVisible = false;
    }

    private async void OnHeroStoryTapped(object sender, EventArgs e)
    {
        // Plays press feedback, then fades the story modal in. The modal's title and lore text are
        // already filled by UpdateRightPanelInfo.
        if (sender is View vw) { await vw.ScaleTo(0.9, 100); await vw.ScaleTo(1.0, 100); }
        
        StoryModal.Opacity = 0;
        StoryModal.IsVisible = true;
        await StoryModal.FadeTo(1, 200, Easing.CubicOut);
    }

    private async void CloseStoryModal_Tapped(object sender, EventArgs e)
    {
        // The modal is hidden only after the fade-out completes.
        await StoryModal.FadeTo(0, 200, Easing.CubicIn);
        StoryModal.IsVisible = false;
    }

    /// <summary>
    /// Always returns true, so the platform's default back handling never runs. An open rules or
    /// story modal is closed first; otherwise the page navigates back through NavigationHelper.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        if (RulesModal.IsVisible)
        {
            CloseRulesModal_Tapped(this, EventArgs.Empty);
            return true;
        }
        if (StoryModal.IsVisible)
        {
            CloseStoryModal_Tapped(this, EventArgs.Empty);
            return true;
        }
        OnBackTapped(this, EventArgs.Empty);
        return true;
    }
}
