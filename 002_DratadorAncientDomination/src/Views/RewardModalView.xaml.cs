/*
 * Shows a modal that plays a chest-opening sequence and then reveals rewards one at a time,
 * waiting for a screen tap between steps. ShowRewardModalAsync drives the whole flow. It animates
 * the chest in and waits for a tap. It then builds a list of reward views from coins, gems, hero
 * tokens and troop cards, and shows them in order with progress dots and a counter. Taps reach the
 * flow through the shared _rewardNextTcs field, which OnRewardModalTapped completes, and a new one
 * is created before each wait. The card builders only construct views and leave the entrance
 * animation to the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Dratador.AncientDomination.Common;

namespace Dratador.AncientDomination.Views;

public partial class RewardModalView : ContentView
{
    /// <summary>
    /// A tap completes this to release the waiting step in ShowRewardModalAsync. It stays null
    /// until the first wait, and once completed, extra taps do nothing because TrySetResult on a
    /// finished task returns false.
    /// </summary>
    private TaskCompletionSource<bool> _rewardNextTcs;
    /// <summary>
    /// Holds the dot labels last built by BuildProgressDots, in the same order as the container's
    /// children.
    /// </summary>
    private List<Label> _rewardDots = new List<Label>();

    public RewardModalView()
    {
        InitializeComponent();

        // The rays image is set once here, then ShowRewardModalAsync spins it and FlashGoldEffect
        // pulses its opacity.
        RewardRaysImage.Source = ImageSource.FromFile("glow_rays.png");
    }

    private void OnRewardModalTapped(object sender, EventArgs e)
    {
        // The null-conditional call ignores taps that arrive before any wait has been set up.
        _rewardNextTcs?.TrySetResult(true);
    }

    /// <summary>
    /// Rebuilds the dot row from scratch, filling each dot whose index is below currentIndex. For
    /// total 3 and currentIndex 1 the row reads ●○○, and with currentIndex equal to total every dot
    /// is filled.
    /// </summary>
    private void BuildProgressDots(int total, int currentIndex)
    {
        RewardDotsContainer.Children.Clear();
        _rewardDots.Clear();

        for (int j = 0; j < total; j++)
        {
            bool isFilled = j < currentIndex;
            var dot = new Label
            {
                Text = isFilled ? "●" : "○",
                FontSize = 14,
                TextColor = isFilled ? Color.FromArgb("#FFD700") : Color.FromArgb("#60FFD700"),
                VerticalOptions = LayoutOptions.Center
            };
            _rewardDots.Add(dot);
            RewardDotsContainer.Children.Add(dot);
        }
    }

    /// <summary>
    /// Pulses the rays to full opacity in 80 ms, then settles them at 0.6 over 200 ms. The caller
    /// does not await it, so it runs alongside the card's entrance.
    /// </summary>
    private async Task FlashGoldEffect()
    {
        await RewardRaysImage.FadeTo(1.0, 80);
        await RewardRaysImage.FadeTo(0.6, 200);
    }

    public async Task ShowRewardModalAsync(string chestName, string chestImageUrl, int coins, int gems, Dictionary<string, int> tokens = null, Dictionary<string, int> troopCards = null)
    {
        RewardModalOverlay.IsVisible = true;
        RewardChestNameLabel.IsVisible = true;
        RewardChestImage.IsVisible = true;

        RewardChestNameLabel.Text = chestName;
        // Values starting with http in any letter case load as remote images, and anything else is
        // treated as a bundled file name.
        if (chestImageUrl.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            RewardChestImage.Source = ImageSource.FromUri(new Uri(chestImageUrl));
        else
            RewardChestImage.Source = ImageSource.FromFile(chestImageUrl);

        // Clears content left over from an earlier showing before the chest appears.
        RewardsContainer.Children.Clear();
        RewardDotsContainer.Children.Clear();
        RewardItemCounterLabel.Text = "";
        RewardTapHintLabel.Opacity = 0;

        var raysAnim = new Animation(v => RewardRaysImage.Rotation = v, 0, 360);
        // Ticks every 16 ms and turns one full circle per 10 seconds. The final callback returns
        // true, so the spin repeats until AbortAnimation with the same "RaysSpin" handle stops it
        // at the end.
        raysAnim.Commit(this, "RaysSpin", 16, 10000, null, null, () => true);

        // Starting from zero scale and opacity lets the animations below pop the chest in.
        RewardChestNameLabel.Scale = 0;
        RewardChestNameLabel.Opacity = 0;
        RewardChestImage.Scale = 0;
        RewardChestImage.Opacity = 0;

        // The chest springs up to 1.1 here and then shrinks back to 1.0, giving an overshoot
        // effect.
        await Task.WhenAll(
            RewardChestNameLabel.FadeTo(1.0, 350),
            RewardChestNameLabel.ScaleTo(1.0, 500, Easing.SpringOut),
            RewardChestImage.FadeTo(1.0, 350),
            RewardChestImage.ScaleTo(1.1, 400, Easing.SpringOut)
        );
        await RewardChestImage.ScaleTo(1.0, 200, Easing.CubicIn);

        RewardTapHintLabel.Text = "روی صفحه ضربه بزنید";
        // This is not awaited, so the tap wait starts while the hint is still fading in.
        RewardTapHintLabel.FadeTo(0.7, 400);

        // First wait: the chest stays on screen until the player taps.
        _rewardNextTcs = new TaskCompletionSource<bool>();
        await _rewardNextTcs.Task;

        await Task.WhenAll(
            RewardChestNameLabel.FadeTo(0, 150),
            RewardChestImage.FadeTo(0, 150)
        );
        RewardChestNameLabel.IsVisible = false;
        RewardChestImage.IsVisible = false;
        RewardTapHintLabel.FadeTo(0, 150);

        // Rewards appear in the order they are added: coins, gems, hero tokens, then troop cards.
        // Coin or gem amounts of zero or less add no card.
        var pendingRewards = new List<View>();

        if (coins > 0)
            pendingRewards.Add(CreateRewardCard("💰", $"{SharedHudView.ToPersianNumbers(coins.ToString())} سکه", Color.FromArgb("#FFD700")));
        if (gems > 0)
            pendingRewards.Add(CreateRewardCard("💎", $"{SharedHudView.ToPersianNumbers(gems.ToString())} الماس", Color.FromArgb("#44CCFF")));

        if (tokens != null)
        {
            foreach (var t in tokens)
            {
                // Keys that don't parse as a HeroType are skipped without a card.
                if (Enum.TryParse<HeroType>(t.Key, out var hType))
                {
                    // A hero missing from the registry still gets a card, named by its raw key.
                    var hInfo = GameDataRegistry.Heroes.TryGetValue(hType, out var val) ? val : null;
                    string hName = hInfo != null ? hInfo.Name : t.Key;
                    // A value of -1 gets a large hero portrait with its own label instead of a
                    // counted token card.
                    if (t.Value == -1)
                    {
                        var vStack = new VerticalStackLayout { HorizontalOptions = LayoutOptions.Center, Spacing = 8, Opacity = 0, TranslationY = 80, Scale = 0.8 };
                        vStack.Children.Add(new Image { Source = ImageSource.FromFile(hInfo != null ? hInfo.GetImageSource(1) : ""), HeightRequest = 160, WidthRequest = 160, HorizontalOptions = LayoutOptions.Center });
                        vStack.Children.Add(new Label { Text = $"قهرمان جدید: {hName}", TextColor = Colors.Gold, FontSize = 20, FontFamily = "Vazirmatn", FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.Center });
                        pendingRewards.Add(vStack);
                    }
                    else
                    {
                        string heroImg = hInfo != null ? hInfo.GetImageSource(1) : "default_avatar.png";
                        pendingRewards.Add(CreateTokenRewardCard(heroImg, $"نشان {hName}", t.Value, Color.FromArgb("#C8A060")));
                    }
                }
            }
        }

        if (troopCards != null)
        {
            foreach (var c in troopCards)
            {
                // Unknown troop keys fall back to the key as the name and to a default image.
                var tInfo = GameDataRegistry.Troops.TryGetValue(c.Key, out var val) ? val : null;
                string tName = tInfo != null ? tInfo.FarsiName : c.Key;
                string tImg = "default_troop.png";
                if (tInfo != null)
                {
                    // Prefers the full-body image, then the face image, then the general image
                    // source.
                    tImg = !string.IsNullOrEmpty(tInfo.FullBodyImage) ? tInfo.FullBodyImage : (!string.IsNullOrEmpty(tInfo.FaceImage) ? tInfo.FaceImage : tInfo.ImageSource);
                }
                pendingRewards.Add(CreateTokenRewardCard(tImg, $"نشان {tName}", c.Value, Color.FromArgb("#FF5555")));
            }
        }

        int total = pendingRewards.Count;
        // With nothing to show, a single filled dot and a message still require one tap before the
        // modal closes.
        if (total == 0)
        {
            RewardItemCounterLabel.Text = "جایزه دریافت شد";
            BuildProgressDots(1, 1);
            _rewardNextTcs = new TaskCompletionSource<bool>();
            await _rewardNextTcs.Task;
        }
        else
        {
            for (int i = 0; i < total; i++)
            {
                var card = pendingRewards[i];
                
                // Dots count only the cards already seen, so the current card's dot fills after it
                // lands. For the third of four cards the row shows ●●○○, then ●●●○.
                BuildProgressDots(total, i);
                // Shows the position in Persian digits; for example, i = 0 with total 3 reads as
                // one of three.
                RewardItemCounterLabel.Text = $"{SharedHudView.ToPersianNumbers((i + 1).ToString())} از {SharedHudView.ToPersianNumbers(total.ToString())}";
                
                // Only one card is in the container at a time, so the previous one is removed
                // here.
                RewardsContainer.Children.Clear();
                // These starting values override the ones set by the card builders, so every card
                // enters from 100 units below at 0.7 scale.
                card.TranslationY = 100;
                card.Opacity = 0;
                card.Scale = 0.7;
                RewardsContainer.Children.Add(card);
                
                FlashGoldEffect();
                
                await Task.WhenAll(
                    card.FadeTo(1, 250, Easing.CubicOut), 
                    card.TranslateTo(0, 0, 400, Easing.SpringOut), 
                    card.ScaleTo(1.15, 300, Easing.SpringOut)
                );
                await card.ScaleTo(1.0, 180, Easing.CubicIn);
                
                BuildProgressDots(total, i + 1);
                
                // The last card gets a different hint because the next tap closes the modal.
                bool isLast = (i == total - 1);
                RewardTapHintLabel.Text = isLast ? "ضربه بزنید برای دریافت" : "ضربه بزنید برای ادامه";
                RewardTapHintLabel.FadeTo(0.7, 300);
                
                // A new source per card means each tap advances exactly one step.
                _rewardNextTcs = new TaskCompletionSource<bool>();
                await _rewardNextTcs.Task;
                
                RewardTapHintLabel.FadeTo(0, 100);
            }
        }

        // Stops the endless rays spin before hiding the overlay.
        this.AbortAnimation("RaysSpin");
        RewardModalOverlay.IsVisible = false;
    }

    /// <summary>
    /// Builds a bordered card with a large emoji above bold text in the accent color. The card
    /// starts transparent, lowered and shrunk.
    /// </summary>
    private Border CreateRewardCard(string emoji, string text, Color accentColor)
    {
        var card = new Border
        {
            HorizontalOptions = LayoutOptions.Center,
            Padding = new Thickness(30, 20),
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 16 },
            StrokeThickness = 1.5,
            Stroke = accentColor,
            BackgroundColor = Color.FromArgb("#2A000000"),
            Opacity = 0, TranslationY = 80, Scale = 0.8
        };
        
        var stack = new VerticalStackLayout { Spacing = 12, HorizontalOptions=LayoutOptions.Center };
        stack.Children.Add(new Label { Text = emoji, FontSize = 64, HorizontalOptions=LayoutOptions.Center });
        stack.Children.Add(new Label { Text = text, FontSize = 22, FontFamily = "Vazirmatn", FontAttributes = FontAttributes.Bold, TextColor = accentColor, HorizontalOptions=LayoutOptions.Center });
        
        card.Content = stack;
        return card;
    }

    /// <summary>
    /// Builds a two-column card with the image on the left and the count above the name on the
    /// right, in the accent color.
    /// </summary>
    private Border CreateTokenRewardCard(string imagePath, string nameText, int count, Color accentColor)
    {
        var card = new Border
        {
            HorizontalOptions = LayoutOptions.Center,
            Padding = new Thickness(15, 10),
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 16 },
            StrokeThickness = 1.5,
            Stroke = accentColor,
            BackgroundColor = Color.FromArgb("#2A000000"),
            Opacity = 0, TranslationY = 80, Scale = 0.8
        };

        // The image column sizes to its content, while the text column stays a fixed 150 units
        // wide.
        var grid = new Grid { ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Auto }, new ColumnDefinition { Width = 150 } }, ColumnSpacing = 15, VerticalOptions = LayoutOptions.Center };
        
        // If the converter returns null, the raw path is used unchanged.
        var imgPath = Dratador.AncientDomination.Converters.LocalImageConverter.ConvertStatic(imagePath, null) ?? imagePath;
        var img = new Image { Source = ImageSource.FromFile(imgPath), HeightRequest = 110, WidthRequest = 85, Aspect = Aspect.AspectFit, VerticalOptions = LayoutOptions.Center };
        Grid.SetColumn(img, 0);
        grid.Children.Add(img);

        var vStack = new VerticalStackLayout { VerticalOptions = LayoutOptions.Center, Spacing = 5, HorizontalOptions = LayoutOptions.Center };
        vStack.Children.Add(new Label { Text = $"{SharedHudView.ToPersianNumbers(count.ToString())}", FontSize = 38, FontFamily = "Vazirmatn", FontAttributes = FontAttributes.Bold, TextColor = accentColor, HorizontalOptions = LayoutOptions.Center });
        vStack.Children.Add(new Label { Text = nameText, FontSize = 18, FontFamily = "Vazirmatn", TextColor = Colors.White, HorizontalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center });
        
        Grid.SetColumn(vStack, 1);
        grid.Children.Add(vStack);

        card.Content = grid;
        return card;
    }
}
