/*
 * Builds one tappable card per hero and handles selecting a hero on the page. CreateHeroCard reads
 * the current player's unlocked heroes, levels, tokens, level and coins from _state and turns them
 * into a portrait, a lock or "coming soon" layer, a level label, a token progress bar and, when
 * affordable, an upgrade or unlock badge. Tapping a card or badge calls SelectHero, which moves
 * the highlight from the previous card (found through _heroCards) to the new one, updates the
 * right panel and background, and animates the large hero image in. Only after that entrance
 * finishes does StartBreathingAnimation restart the looping "BreathingAnim", which SelectHero
 * aborts by the same name on the next selection.
 */
using System.Threading.Tasks;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Converters;
using System;
using System.Linq;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Dratador.AncientDomination.Pages;

public partial class HeroSelectionPage
{
    private Border CreateHeroCard(HeroInfo hero)
    {
        // A null UnlockedHeroes list counts as nothing unlocked, so the card is drawn as locked.
        bool isUnlocked = _state.CurrentPlayer.UnlockedHeroes != null && _state.CurrentPlayer.UnlockedHeroes.Contains(hero.Id);
        
        // --- کارت قهرمان (پس‌زمینه کارت شفاف) ---
        var cardBorder = new Border
        {
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 8 },
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#26FFFFFF"), // شیشه‌ای بسیار شفاف
            Stroke = Colors.Transparent, 
            StrokeThickness = 1.5,
            Padding = 0,
            HeightRequest = 85
        };

        var grid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = GridLength.Auto }
            }
        };

        // A hero with no entry in HeroLevels is shown as level 1. The same default is used again
        // in SelectHero when choosing the large image.
        int currentLevel = 1;
        if (_state.CurrentPlayer != null && _state.CurrentPlayer.HeroLevels != null && _state.CurrentPlayer.HeroLevels.TryGetValue(hero.Id, out var lvl))
        {
            currentLevel = lvl;
        }
        
        var image = new Image
        {
            Source = hero.PortraitImageSource,
            Aspect = Aspect.AspectFill,
            Opacity = 0.6
        };
        // The portrait spans both rows, so it sits behind the bottom info strip. It is added
        // first, and SelectHero relies on it being Children[0] when it changes the portrait's
        // opacity.
        Grid.SetRowSpan(image, 2);
        grid.Add(image);

        // Disabled heroes and locked heroes both get the dark overlay. Only the label placed over
        // it differs.
        if (!hero.IsEnabled || !isUnlocked)
        {
            // لايه تيره روي تصوير و متن
            var overlay = new BoxView
            {
                Color = Microsoft.Maui.Graphics.Color.FromArgb("#B3000000")
            };
            Grid.SetRowSpan(overlay, 2);
            grid.Add(overlay);
        }

        // A disabled hero always takes the "coming soon" branch, whether or not it is unlocked.
        // The lock icon with its required player level appears only for enabled heroes that are
        // still locked.
        if (hero.IsEnabled && !isUnlocked)
        {
            var lockStack = new VerticalStackLayout
            {
                Spacing = 2,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            lockStack.Children.Add(new Label { Text = "🔒", FontSize = 20, HorizontalOptions = LayoutOptions.Center });
            lockStack.Children.Add(new Label { Text = $"Lv {hero.UnlockLevel}", FontSize = 10, TextColor = Colors.White, HorizontalOptions = LayoutOptions.Center });
            Grid.SetRowSpan(lockStack, 2);
            grid.Add(lockStack);
        }
        else if (!hero.IsEnabled)
        {
            var comingSoonLabel = new Label
            {
                Text = "به زودی...",
                FontSize = 12,
                TextColor = Colors.LightGray,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold
            };
            Grid.SetRowSpan(comingSoonLabel, 2);
            grid.Add(comingSoonLabel);
        }

        // --- ناحيه اطلاعات زير قهرمان (سطح و پيشرفت نوار توکن) ---
        var infoStack = new VerticalStackLayout
        {
            VerticalOptions = LayoutOptions.End,
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#B3000000"),
            Padding = new Thickness(0, 2, 0, 2)
        };

        // 1. سطح قهرمان
        var levelLabel = new Label
        {
            Text = $"سطح {currentLevel}",
            FontSize = 10,
            TextColor = isUnlocked ? Colors.White : Colors.Gray,
            HorizontalOptions = LayoutOptions.Center,
            FontAttributes = FontAttributes.Bold
        };
        infoStack.Children.Add(levelLabel);

        // 2. نوار پيشرفت توکن (XP Bar) + لیبل تعداد توکن 0/10
        int currentTokens = 0;
        if (_state.CurrentPlayer != null && _state.CurrentPlayer.HeroTokens != null)
        {
            // When the hero has no token entry, TryGetValue leaves currentTokens at 0.
            _state.CurrentPlayer.HeroTokens.TryGetValue(hero.Id, out currentTokens);
        }

        // The token target is the next level's RequiredTokens for unlocked heroes, or level 1's
        // for locked ones. It stays at 10 when the matching level entry is missing.
        int reqTokens = 10;
        if (isUnlocked && hero.Levels != null && hero.Levels.TryGetValue(currentLevel + 1, out var nextLvlInfo))
        {
            reqTokens = nextLvlInfo.RequiredTokens;
        }
        else if (!isUnlocked && hero.Levels != null && hero.Levels.TryGetValue(1, out var lvl1Info))
        {
            reqTokens = lvl1Info.RequiredTokens;
        }

        // Max level applies only to unlocked heroes with no entry for the next level. A locked
        // hero always shows a count.
        bool isMaxLevel = isUnlocked && (hero.Levels == null || !hero.Levels.ContainsKey(currentLevel + 1));
        // For example, 7 of 10 tokens gives 0.7 with an orange bar. 12 of 10 is clamped to 1.0,
        // the bar turns green and the label reads "12/10". At max level the bar is full and the
        // label reads "Max".
        double progressValue = isMaxLevel ? 1.0 : Math.Min(1.0, (double)currentTokens / reqTokens);
        bool isMaterialReady = currentTokens >= reqTokens;

        // ساخت نوار پیشرفت با لیبل 0/10 درون آن
        var progressContainer = new Border
        {
            HeightRequest = 14,
            Margin = new Thickness(4, 1, 4, 1),
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 4 },
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#44FFFFFF"),
            StrokeThickness = 0
        };

        // The bar and the count label share this grid's single cell, so the label is drawn on top
        // of the bar.
        var progressGrid = new Grid();
        
        // نوار پيشرفت + لیبل 0/10 درون آن
        var progressBar = new ProgressBar
        {
            Progress = progressValue,
            ProgressColor = (isMaterialReady || isMaxLevel) ? Microsoft.Maui.Graphics.Color.FromArgb("#AA90EE90") : Microsoft.Maui.Graphics.Color.FromArgb("#AAFFA500"),
            BackgroundColor = Colors.Transparent,
            ScaleY = 6,
            VerticalOptions = LayoutOptions.Center
        };
        // ScaleY stretches the thin bar vertically to fill most of the 14-unit container.
        progressGrid.Children.Add(progressBar);

        string countText = isMaxLevel ? "Max" : $"{currentTokens}/{reqTokens}";
        var countLabel = new Label
        {
            Text = countText,
            FontSize = 9,
            TextColor = Colors.White,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            FontAttributes = FontAttributes.Bold,
            Shadow = new Shadow { Brush = Colors.Black, Offset = new Point(1, 1), Radius = 2, Opacity = 1 }
        };
        progressGrid.Children.Add(countLabel);

        progressContainer.Content = progressGrid;
        
        infoStack.Children.Add(progressContainer);

        grid.Add(infoStack);
        // Row 1 is the Auto row, so the info strip is sized to its content and pinned to the
        // bottom of the card.
        Grid.SetRow(infoStack, 1);
        Grid.SetColumn(infoStack, 0);

        // --- نشان ارتقا یا باز کردن قهرمان (گوشه بالا سمت چپ) ---
        bool canBeUpgraded = false;
        bool canBeUnlocked = false;
        if (isUnlocked)
        {
            int currentLvl;
            // The level is read again here, with the same default of 1 as currentLevel above.
            if (!_state.CurrentPlayer.HeroLevels.TryGetValue(hero.Id, out currentLvl))
            {
                currentLvl = 1;
            }
            // An upgrade needs all three of the next level's requirements: player level, coins and
            // the token count computed above. A hero with no next level never shows the upgrade
            // badge.
            if (hero.Levels != null && hero.Levels.TryGetValue(currentLvl + 1, out var nextLvlInfo2) && 
                _state.CurrentPlayer.Level >= nextLvlInfo2.RequiredUserLevel && 
                _state.CurrentPlayer.Coins >= nextLvlInfo2.UpgradeCost && 
                currentTokens >= nextLvlInfo2.RequiredTokens)
            {
                canBeUpgraded = true;
            }
        }
        else if (hero.IsEnabled && _state.CurrentPlayer.Level >= hero.UnlockLevel && _state.CurrentPlayer.Coins >= hero.UnlockCost)
        {
            canBeUnlocked = true;
        }

        if (canBeUpgraded || canBeUnlocked)
        {
            // Green marks an upgrade and gold marks an unlock. ZIndex keeps the badge above the
            // overlay and the lock or "coming soon" labels.
            var circleBadge = new Border
            {
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 10 },
                BackgroundColor = canBeUpgraded ? Microsoft.Maui.Graphics.Color.FromArgb("#4CAF50") : Microsoft.Maui.Graphics.Color.FromArgb("#C9973B"),
                Stroke = Colors.Transparent,
                StrokeThickness = 0,
                Padding = new Thickness(4, 2),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(4, 4, 0, 0),
                ZIndex = 10
            };

            circleBadge.Content = new Label
            {
                Text = canBeUpgraded ? "⚔\uFE0F " : "🔓",
                FontSize = 11,
                TextColor = Colors.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };

            var badgeTap = new TapGestureRecognizer();
            // Selection runs first so the tapped hero is current before the upgrade or unlock
            // handler runs.
            badgeTap.Tapped += (s, e) => 
            {
                // SelectHero assigns _selectedHero before its first await, so the new selection is
                // already in place when it returns here.
                SelectHero(hero, cardBorder);
                if (canBeUpgraded)
                {
                    OnUpgradeClicked(s, e);
                }
                else
                {
                    OnUnlockClicked(s, e);
                }
            };
            circleBadge.GestureRecognizers.Add(badgeTap);
            grid.Add(circleBadge);
        }

        cardBorder.Content = grid;
        
        // Disabled heroes get no card tap, so they cannot be selected by tapping the card.
        if (hero.IsEnabled)
        {
            var cardTap = new TapGestureRecognizer();
            // The press animation takes about 200 ms and is awaited, so selection happens after
            // the card springs back.
            cardTap.Tapped += async (s, e) =>
            {
                await cardBorder.ScaleTo(0.95, 100);
                await cardBorder.ScaleTo(1.0, 100);
                SelectHero(hero, cardBorder);
            };
            cardBorder.GestureRecognizers.Add(cardTap);
        }
        
        return cardBorder;
    }


    private async void SelectHero(HeroInfo hero, Border tappedCard)
    {
        // Re-selecting the current hero returns early, so its entrance animation is not replayed.
        if (_selectedHero == hero) return;
        
        // Restores the previous card to its unselected look. This includes the 0.6 portrait
        // opacity set when the card was created.
        if (_selectedHero != null && _heroCards.TryGetValue(_selectedHero, out var oldCard))
        {
            oldCard.Stroke = Colors.Transparent; // برگشت حاشیه کارت قبلی به حالت عادی
            oldCard.Shadow = null; // لغو سایه
            if (oldCard.Content is Grid oldGrid && oldGrid.Children[0] is Image oldImage) 
                oldImage.Opacity = 0.6;
        }

        _selectedHero = hero;
        // Falls back to the same gold used for the unlock badge when the faction has no glow
        // colour.
        var factionColor = Microsoft.Maui.Graphics.Color.FromArgb(GameDataRegistry.Factions[hero.Faction].GlowColorHex ?? "#C9973B");

        // کادر انتخاب با رنگ Glow فِرکشن + سایه جذاب
        tappedCard.Stroke = factionColor;
        tappedCard.Shadow = new Shadow 
        { 
            Brush = factionColor, 
            Opacity = 0.6f, 
            Radius = 15, 
            Offset = new Point(0, 0) 
        };

        if (tappedCard.Content is Grid newGrid && newGrid.Children[0] is Image curImage) 
            curImage.Opacity = 1.0;

        UpdateRightPanelInfo(hero, factionColor);

        // The page background follows the selected hero's faction image.
        PageBackgroundImage.Source = ImageSource.FromFile(LocalImageConverter.ConvertStatic(GameDataRegistry.Factions[hero.Faction].ImageSource, null));

        // خاموش کردن انیمیشن تنفس قهرمان قبلی 
        this.AbortAnimation("BreathingAnim");

        // لغو انیمیشن‌های جاری تصویر قهرمان
        LargeHeroImage.CancelAnimations();

        // تعیین تصویر قهرمان مطابق با سطح قهرمان و ریست انیمیشن
        int heroLevel = 1;
        // The large image is chosen by the hero's current level, with a missing entry treated as
        // level 1.
        if (_state.CurrentPlayer != null && _state.CurrentPlayer.HeroLevels != null && _state.CurrentPlayer.HeroLevels.TryGetValue(hero.Id, out var lvl))
        {
            heroLevel = lvl;
        }
        string imagePath = hero.GetImageSource(heroLevel);
        LargeHeroImage.Source = ImageSource.FromFile(LocalImageConverter.ConvertStatic(imagePath, null));
        // Resets the start pose: invisible, shifted 30 units to the right and at 90% scale.
        // TranslationY is cleared because the aborted breathing animation may have left it partway
        // through its offset.
        LargeHeroImage.Opacity = 0;
        LargeHeroImage.TranslationX = 30;
        LargeHeroImage.TranslationY = 0;
        LargeHeroImage.Scale = 0.9;
        
        // The fade, slide and scale run at the same time for 350 ms. Awaiting all three delays the
        // breathing loop until the entrance is complete.
        var fade = LargeHeroImage.FadeTo(1.0, 350, Easing.CubicOut);
        var move = LargeHeroImage.TranslateTo(0, 0, 350, Easing.CubicOut);
        var scale = LargeHeroImage.ScaleTo(1.0, 350, Easing.CubicOut);
        await Task.WhenAll(fade, move, scale);

        // شروع مجدد انیمیشن تنفس با تصویر جدید
        StartBreathingAnimation();
    }

    /// <summary>
    /// Builds one 3500 ms cycle. The image rises 4 units and grows to 1.015 scale over the first
    /// half, then returns to 1.0 and 0 over the second half.
    /// </summary>
    private void StartBreathingAnimation()
    {
        // انیمیشن تنفس نرم و مدام (بر پایه Animation Timeline) - جابجایی ملایم به جای چشمک زدن و تار شدن
        var heroBreathAnim = new Animation();
        
        // حرکت رو به بالا و کمی بزرگ شدن
        var phase1Scale = new Animation(v => LargeHeroImage.Scale = v, 1.0, 1.015, Easing.SinInOut);
        var phase1Y = new Animation(v => LargeHeroImage.TranslationY = v, 0, -4, Easing.SinInOut);
        
        // بازگشت معکوس به حالت اولیه
        var phase2Scale = new Animation(v => LargeHeroImage.Scale = v, 1.015, 1.0, Easing.SinInOut);
        var phase2Y = new Animation(v => LargeHeroImage.TranslationY = v, -4, 0, Easing.SinInOut);
        
        heroBreathAnim.Add(0, 0.5, phase1Scale);
        heroBreathAnim.Add(0, 0.5, phase1Y);
        heroBreathAnim.Add(0.5, 1, phase2Scale);
        heroBreathAnim.Add(0.5, 1, phase2Y);
        
        // The repeat callback always returns true, so the cycle loops until SelectHero aborts
        // "BreathingAnim" by name. The animation updates every 16 ms.
        heroBreathAnim.Commit(this, "BreathingAnim", 16, 3500, null, null, () => true);
    }
}
