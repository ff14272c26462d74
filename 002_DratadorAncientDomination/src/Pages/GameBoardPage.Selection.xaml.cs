/*
 * Turns taps on the map into province selection and, on a second tap, opens the attack or transfer
 * panel. HandleTap converts the screen point into the map's coordinate space and hit-tests
 * province paths. It then runs a two-step selection held in _selectedProvinceId: the first tap
 * picks one of the player's own provinces, and a tap on a neighbour opens the action sheet.
 * OpenActionBottomSheet stores source and target in fields and styles the panel for support or
 * attack. It then rebuilds one slider row per troop type, registering each row in
 * _activeActionSliders and _activeTroopPowers. Sliders are capped so that only the troops above
 * 1000 in the source are proposed for moving.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Helpers;
using Dratador.AncientDomination.Services;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls;
using System.Linq;
namespace Dratador.AncientDomination.Pages;
public partial class GameBoardPage : ContentPage
{
    #region Pan and Zoom Logic
    private void HandleTap(SKPoint location)
    {
        // Taps are ignored while it is not the player's turn, the AI is acting, an action is being
        // processed, or either bottom sheet is open, so the selection cannot change under an open
        // panel.
        if (!_isPlayersTurn || _isAiTurnInProgress || _isProcessingAction || ActionBottomSheet.IsVisible || CapitalBottomSheet.IsVisible) return;

        float screenX = location.X;
        float screenY = location.Y;

        // Undo the pan first, then the zoom. For example, screen X 500 with pan 100 and scale 2
        // gives basemap X 200.
        float basemapX = (screenX - _panX) / _currentScale;
        float basemapY = (screenY - _panY) / _currentScale;

        // Path.Contains is tested in this space: the custom map offset is removed and the result
        // is halved. A basemap X of 200 with offset 0 gives world X 100.
        float worldX = (basemapX - MapCustomOffsetX) / 2f;
        float worldY = (basemapY - MapCustomOffsetY) / 2f;


        Province tappedProvince = null;
        // Where paths overlap, the first matching province in list order wins. Provinces with a
        // null or empty path can never be tapped.
        tappedProvince = _provinces.FirstOrDefault(prov => prov.Path != null && !prov.Path.IsEmpty && prov.Path.Contains(worldX, worldY));

        // A tap outside every province clears the selection and the info panel, then redraws.
        if (tappedProvince == null)
        {
            _selectedProvinceId = null;
            CloseProvinceInfoPanel();
            _canvasView?.InvalidateSurface();
            return;
        }

        // With nothing selected, only a province of the player's own faction becomes selected.
        // Tapping any other faction's province changes nothing except the redraw at the end.
        if (!_selectedProvinceId.HasValue)
        {
            if (tappedProvince.Faction == _myFaction)
            {
                _selectedProvinceId = tappedProvince.Id;
                ShowOrUpdateProvinceInfo(tappedProvince);
            }
        }
        else
        {
            // The selected id is looked up again. If no province has that id, the method returns
            // early and does not redraw.
            Province sourceProvince = _provinces.FirstOrDefault(p => p.Id == _selectedProvinceId.Value);
            if (sourceProvince == null) return;

            // Tapping the already selected province again toggles the selection off.
            if (tappedProvince.Id == sourceProvince.Id)
            {
                _selectedProvinceId = null;
                CloseProvinceInfoPanel();
            }
            else if (sourceProvince.NeighborIds.Contains(tappedProvince.Id))
            {
                // ورودی تک لایه: ضامن نهایی - در صورت رسیدن نیروی ناکافی به این مرحله بدون الزام وضعیت همسایگی
                if (sourceProvince.TotalTroops <= 1000)
                {
                    // The source must keep 1000 troops, so at exactly 1000 or fewer there is
                    // nothing to move. The alert task is discarded rather than awaited, and the
                    // selection stays so the player can pick another target.
                    _ = AlertService.ShowCustomAlertAsync("اخطار", "نیروی کافی برای جابجایی یا حمله وجود ندارد.", "تایید", null, "#C9973B", null);
                    return;
                }

                // _selectedProvinceId is left unchanged here; only the info panel closes before
                // the sheet opens.
                CloseProvinceInfoPanel();
                OpenActionBottomSheet(sourceProvince, tappedProvince);
            }
            else
            {
                // A tap that is not on a neighbour moves the selection if the province is the
                // player's own, and clears it otherwise.
                if (tappedProvince.Faction == _myFaction)
                {
                    _selectedProvinceId = tappedProvince.Id;
                    ShowOrUpdateProvinceInfo(tappedProvince);
                }
                else
                {
                    _selectedProvinceId = null;
                    CloseProvinceInfoPanel();
                }
            }
        }
        // Redraw after every branch that reaches here, so the highlight matches
        // _selectedProvinceId.
        _canvasView?.InvalidateSurface();
    }

    /// <summary>
    /// Fills and shows the action sheet for moving troops from source to target. The source, target
    /// and mode are kept in fields for whatever confirms the action later.
    /// </summary>
    private void OpenActionBottomSheet(Province source, Province target)
    {
        _sourceProvince = source;
        _targetProvince = target;
        // A target of the same faction means a transfer or support; any other faction means an
        // attack.
        _isSupportMode = target.Faction == source.Faction;

        // تنظیم تیتر و تزئینات کارت بالایی بر اساس نوع عملیات (حمله یا پشتیبانی)
        if (_isSupportMode)
        {
            ActionPanelHeader.Text = "🛡️ انتقال و پشتیبانی";
            ActionPanelHeader.TextColor = Color.Parse("#4caf50");
            SourceTitleLabel.Text = "باقی‌مانده مبدأ";
            MidTitleLabel.Text = "در حال انتقال";
            TargetTitleLabel.Text = "مجموع جدید مقصد";
            TargetInfoBorder.Stroke = Color.Parse("#2196f3");
            TargetInfoBorder.BackgroundColor = Color.Parse("#1A2196f3");
            TargetTotalLabel.TextColor = Color.Parse("#90caf9");
            MidInfoBorder.Stroke = Color.Parse("#4caf50");
            MidInfoBorder.BackgroundColor = Color.Parse("#1A4caf50");
            MidInfoLabel.TextColor = Color.Parse("#a5d6a7");
            // In support mode the sub-label and the battle analysis button are hidden; the attack
            // branch shows both.
            MidSubLabel.IsVisible = false;
            BtnConfirmAction.Text = "✔ تأیید انتقال";
            BtnConfirmAction.BackgroundColor = Color.Parse("#4caf50");
            BtnBattleAnalysisBorder.IsVisible = false;
        }
        else
        {
            ActionPanelHeader.Text = "⚔️ فرمان حمله";
            ActionPanelHeader.TextColor = Color.Parse("#e74c3c");
            SourceTitleLabel.Text = "باقی‌مانده مبدأ";
            MidTitleLabel.Text = "قدرت هجومی کل";
            TargetTitleLabel.Text = "نیروی دشمن 🛡️";
            TargetInfoBorder.Stroke = Color.Parse("#b71c1c");
            TargetInfoBorder.BackgroundColor = Color.Parse("#33b71c1c");
            TargetTotalLabel.TextColor = Color.Parse("#ef9a9a");
            MidInfoBorder.Stroke = Color.Parse("#C9973B");
            MidInfoBorder.BackgroundColor = Color.Parse("#1AC9973B");
            MidInfoLabel.TextColor = Color.Parse("#FFD700");
            MidSubLabel.IsVisible = true;
            BtnConfirmAction.Text = "🔥 یورش!";
            BtnConfirmAction.BackgroundColor = Color.Parse("#e74c3c");
            BtnBattleAnalysisBorder.IsVisible = true;
        }

        // پاکسازی کانتینر و کلیدهای قبلی
        TroopsSlidersContainer.Children.Clear();
        // Both dictionaries must be emptied before rebuilding. Dictionary.Add throws on a
        // duplicate key, and sliders left over from an earlier opening would still count in the
        // MAX sums.
        _activeActionSliders.Clear();
        _activeTroopPowers.Clear();

        // لغتنامه تبدیل نام‌های دیتابیس گیم به فارسی زیبا
        var troopFarsiNames = new Dictionary<string, string>
        {
            { "swordsman", "شمشیرزن" },
            { "scout", "دیده‌بان سوار" },
            { "spearfighter", "نیزه‌دار" },
            { "king", "پادشاه" },
            { "ram", "قوچ کوب" },
            { "archer cavalry", "سوار کماندار" },
            { "lite cavalry", "سوار سبک" },
            { "heavy cavalry", "سوار سنگین" },
            { "catapolt", "منجنیق" },
            { "axe man", "تبرزن" },
            { "archer", "کماندار" }
        };

        // 🛡️ خط دفاعی تصمیم‌گیری استراتژیک: فقط نیروی مازاد مبدأ (هایلایت شما)
        int movableCapacity = Math.Max(0, source.TotalTroops - 1000);

        // Only troop types with a positive count get a row, in the enumeration order of
        // source.Troops.
        foreach (var troop in source.Troops)
        {
            if (troop.Value > 0)
            {
                string troopKey = troop.Key;
                int maxTroop = troop.Value;

                // The displayed name falls back from the raw key to the local table, and a
                // non-empty registry FarsiName overrides both. Power defaults to 1 when the
                // registry has no entry or reports zero or less.
                string farsi = troopKey;
                if (troopFarsiNames.TryGetValue(troopKey, out string f) && !string.IsNullOrEmpty(f)) farsi = f;
                int troopPower = 1;
                if (GameDataRegistry.Troops.TryGetValue(troopKey, out var tInfo))
                {
                    if (!string.IsNullOrEmpty(tInfo.FarsiName)) farsi = tInfo.FarsiName;
                    if (tInfo.AttackPower > 0) troopPower = tInfo.AttackPower;
                }

                // Power is stored under the same key as the slider, so the two dictionaries stay
                // in step.
                _activeTroopPowers[troopKey] = troopPower;

                // Columns: name at 140, slider taking the remaining width, value label at 44, and
                // the MAX button sized to fit.
                var rowGrid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(140) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(44) },
                        new ColumnDefinition { Width = GridLength.Auto }
                    },
                    ColumnSpacing = 6
                };

                string rpgIconStr = UIHelper.GetTroopIcon(troopKey);

                var stackName = new VerticalStackLayout
                {
                    Spacing = 1,
                    VerticalOptions = LayoutOptions.Center
                };

                var nameLblContainer = new HorizontalStackLayout
                {
                    Spacing = 4,
                    VerticalOptions = LayoutOptions.Center
                };

                var iconLabel = new Label
                {
                    Text = rpgIconStr,
                    FontFamily = "RPGAwesome",
                    FontSize = 16,
                    TextColor = Color.Parse("#F5E6C8"),
                    VerticalOptions = LayoutOptions.Center
                };

                nameLblContainer.Children.Add(iconLabel);

                // 🚀 ایجاد بج شماره سطح حرفه‌ای (کنار آیکون رو به روی سربازان دکمه بازیکن)
                var playerProfile = _myFaction == Faction.Player1 ? _currentGame?.Player1 : _currentGame?.Player2;
                // The level comes from the current player's profile and defaults to 1 if the
                // profile, its level map or the key is missing.
                int troopLevel = playerProfile?.TroopLevels != null && playerProfile.TroopLevels.TryGetValue(troopKey, out int lvl) ? lvl : 1;

                var levelBadgeBorder = new Border
                {
                    Stroke = Colors.Transparent,
                    BackgroundColor = Color.Parse("#66000000"),
                    StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 10 },
                    Padding = new Thickness(4, 0),
                    HeightRequest = 14,
                    MinimumWidthRequest = 14,
                    VerticalOptions = LayoutOptions.Center,
                    Content = new Label
                    {
                        Text = troopLevel.ToString(),
                        TextColor = Colors.White,
                        FontSize = 9,
                        FontAttributes = FontAttributes.Bold,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center
                    }
                };

                nameLblContainer.Children.Add(levelBadgeBorder);
                nameLblContainer.Children.Add(new Label { Text = $"{farsi} (⚔️ {troopPower})", TextColor = Color.Parse("#D0C0A0"), FontSize = 11, VerticalOptions = LayoutOptions.Center, LineBreakMode = LineBreakMode.TailTruncation });

                stackName.Children.Add(nameLblContainer);

                // The slider can range over the whole count of this type but starts at min(count,
                // movableCapacity). With a capacity of 500, 300 swordsmen start at 300 and 400
                // archers start at 400.
                var slider = new Slider
                {
                    Minimum = 0,
                    Maximum = maxTroop,
                    Value = Math.Min(maxTroop, movableCapacity),
                    MinimumTrackColor = _isSupportMode ? Color.Parse("#4caf50") : Color.Parse("#e74c3c"),
                    MaximumTrackColor = Color.Parse("#33C9973B"),
                    ThumbColor = Color.Parse("#F5E6C8"),
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 36
                };

                var lblValue = new Label
                {
                    Text = UIHelper.FormatNumber((int)Math.Round(slider.Value)),
                    TextColor = Colors.White,
                    FontSize = 13,
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };

                var btnMax = new Button
                {
                    Text = "MAX",
                    FontSize = 10,
                    Padding = new Thickness(5, 0),
                    HeightRequest = 34,
                    CornerRadius = 5,
                    BackgroundColor = Color.Parse("#22FFFFFF"),
                    TextColor = _isSupportMode ? Color.Parse("#4caf50") : Color.Parse("#e74c3c"),
                    VerticalOptions = LayoutOptions.Center
                };

                // MAX fills this type up to the capacity left after all other sliders, read at
                // click time. With capacity 500, other sliders summing to 400 and a count of 300,
                // this gives min(300, 100) = 100.
                btnMax.Clicked += (s, e) => {
                    int sumOthers = _activeActionSliders.Where(p => p.Key != troopKey).Sum(p => (int)Math.Round(p.Value.Value));
                    int remainAllowed = Math.Min(maxTroop, Math.Max(0, movableCapacity - sumOthers));
                    slider.Value = remainAllowed;
                };

                // Every change refreshes this row's number and recomputes the panel totals.
                slider.ValueChanged += (s, e) => {
                    lblValue.Text = UIHelper.FormatNumber((int)Math.Round(e.NewValue));
                    UpdateTotalsUI();
                };

                rowGrid.Children.Add(stackName);
                Grid.SetColumn(stackName, 0);

                rowGrid.Children.Add(slider);
                Grid.SetColumn(slider, 1);

                rowGrid.Children.Add(lblValue);
                Grid.SetColumn(lblValue, 2);

                rowGrid.Children.Add(btnMax);
                Grid.SetColumn(btnMax, 3);

                var sliderBorder = new Border
                {
                    Content = rowGrid,
                    BackgroundColor = Color.Parse("#15FFFFFF"),
                    Stroke = Color.Parse("#22C9973B"),
                    StrokeThickness = 1,
                    StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 8 },
                    Padding = new Thickness(6, 4),
                    Margin = new Thickness(0, 0, 0, 5)
                };

                TroopsSlidersContainer.Children.Add(sliderBorder);
                // The row is registered after it is built. Because the MAX handler reads
                // _activeActionSliders only when clicked, it sees every row, including ones added
                // later.
                _activeActionSliders.Add(troopKey, slider);
            }
        }

        // بالانس اتومات هوشمند ظرفیت چهارچوب موجودی
        double sumVal = _activeActionSliders.Values.Sum(s => s.Value);
        // Starting values can exceed the capacity in total, so they are scaled down together. With
        // 300 and 400 against 500 the ratio is 500/700, giving floors of 214 and 285, a total of
        // 499. Flooring keeps the sum at or below the capacity.
        if (sumVal > movableCapacity && sumVal > 0)
        {
            double ratio = movableCapacity / sumVal;
            foreach (var sv in _activeActionSliders.Values)
            {
                // Setting Value raises ValueChanged, so each row's label and the totals update
                // along with it.
                sv.Value = Math.Floor(sv.Value * ratio);
            }
        }

        // مدیریت ورودی قهرمان متحرک
        var myProfile = _myFaction == Faction.Player1 ? _currentGame.Player1 : _currentGame.Player2;

        // The hero section appears only when the hero is alive and stationed in the source
        // province, and its switch starts on. If the hero type is missing from the registry, the
        // name and icon labels keep their earlier text.
        if (myProfile != null && myProfile.IsHeroAlive && myProfile.HeroProvinceId == source.Id)
        {
            HeroContainer.IsVisible = true;
            UseHeroSwitch.IsToggled = true;

            if (GameDataRegistry.Heroes.TryGetValue(myProfile.HeroType, out var heroInfo))
            {
                // The hero level defaults to 1 when the level map is null or lacks this hero type.
                int hLevel = myProfile.HeroLevels != null && myProfile.HeroLevels.TryGetValue(myProfile.HeroType, out int hl) ? hl : 1;
                HeroNameLabel.Text = $"{heroInfo.Name} (Lv.{hLevel})";
                HeroIconLabel.Text = heroInfo.Icon;
            }
        }
        else
        {
            HeroContainer.IsVisible = false;
            UseHeroSwitch.IsToggled = false;
        }

        // Totals are computed once more after any scaling, and also when no troop rows were
        // created.
        UpdateTotalsUI();

        // The controls are made visible before the fade and scale animations start. Those
        // animations are not awaited, so the method returns while they are still running.
        CameraControls.IsVisible = false;
        ActionBottomSheet.IsVisible = true;
        OverlayBackground.IsVisible = true;
        OverlayBackground.FadeTo(1, 200, Easing.Linear);
        ActionBottomSheet.FadeTo(1, 250, Easing.CubicOut);
        ActionBottomSheet.ScaleTo(1, 250, Easing.SpringOut);
    }
    #endregion
}
