/*
 * Shows the end-of-game results page: each time it appears, it plays a reward overlay built from
 * the view model's win flag and earnings, then waits for a tap on the overlay before fading it
 * away. It also lets the player share a formatted text summary of the battle or go back to the
 * main menu. The overlay sequence and the tap handler share one completion source, which is how
 * the tap ends the wait. The view model is kept only as the BindingContext, and every handler
 * reads it back from there.
 */
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Media;
using System;
using System.Threading.Tasks;
using Dratador.AncientDomination.Services;

namespace Dratador.AncientDomination.Pages
{
    public partial class GameResultsPage : ContentPage
    {
        private readonly GameApiClient gameApiClient;
        private readonly State.GameState gameState;

        /// <summary>
        /// These three constants are read only by BuildShareText, for the share text's header and
        /// download line.
        /// </summary>
        private const string StoreDownloadLink = "https://calvavex.ir/app/in.dratador.ancientdomination";
        private const string StoreName = "بازار";
        private const string AppName = "امپراتوری فاتحان";

        /// <summary>
        /// Connects the tap handler to the waiting overlay sequence. It stays null until the
        /// entrance animations finish, so earlier taps reach the null-conditional call and are
        /// ignored.
        /// </summary>
        private TaskCompletionSource<bool> _postGameTcs;

        /// <summary>
        /// The view model becomes the BindingContext. If some other object is put there later, the
        /// overlay and the share handler both return without doing anything.
        /// </summary>
        public GameResultsPage(GameResultsViewModel viewModel, GameApiClient gameApiClient, State.GameState gameState)
        {
            InitializeComponent();
            BindingContext = viewModel;
            this.gameApiClient = gameApiClient;
            this.gameState = gameState;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The result is discarded so OnAppearing does not block. The overlay runs on its own
            // every time the page appears.
            _ = ShowPostGameRewardOverlayAsync();
        }

        private void OnPostGameOverlayTapped(object sender, EventArgs e)
        {
            // TrySetResult lets the first tap end the wait. Any later tap is a no-op instead of an
            // exception.
            _postGameTcs?.TrySetResult(true);
        }

        private async Task ShowPostGameRewardOverlayAsync()
        {
            if (BindingContext is not GameResultsViewModel vm) return;

            bool won = vm.IsWin;

            // Set icon based on result
            PostGameResultIcon.Text = won ? "\uE97F" : "\uEAA1";
            PostGameResultIcon.TextColor = won ? Colors.Gold : Color.FromArgb("#FF6B6B");

            // Set label
            PostGameResultLabel.Text = won ? "پیروزی!" : "شکست!";
            PostGameResultLabel.TextColor = won ? Colors.Gold : Color.FromArgb("#FF6B6B");

            // Build reward rows dynamically
            PostGameRewardsStack.Children.Clear();

            // Rows are added only when there is something to show: coins only when positive, score
            // for any nonzero value including negative, and medals only for a league match with a
            // positive count.
            if (vm.PlayerCoinsEarned > 0)
                PostGameRewardsStack.Children.Add(CreatePostGameRewardRow("💰", $"{vm.PlayerCoinsEarned} سکه", Colors.Gold));

            if (vm.PlayerScore != 0)
                PostGameRewardsStack.Children.Add(CreatePostGameRewardRow("⭐", $"{vm.PlayerScore} امتیاز", Color.FromArgb("#7FFF00")));

            if (vm.IsLeagueMatch && vm.LeagueMedalsEarned > 0)
                PostGameRewardsStack.Children.Add(CreatePostGameRewardRow("🏅", $"{vm.LeagueMedalsEarned} مدال لیگ", Color.FromArgb("#E0B0FF")));

            // Show overlay
            PostGameRewardOverlay.IsVisible = true;
            // Sets the starting state for the entrance: the card is invisible at 60% scale, and
            // the rays and tap hint are hidden.
            PostGameRewardCard.Opacity = 0;
            PostGameRewardCard.Scale = 0.6;
            PostGameRaysImage.Opacity = 0;
            PostGameTapHint.Opacity = 0;

            // Start rays rotation + fade
            var raysAnim = new Animation(v => PostGameRaysImage.Rotation = v, 0, 360);
            // Ticks every 16 ms and takes 10 s per full turn. Because the repeat callback returns
            // true, the spin loops until AbortAnimation is called with the same name during
            // cleanup.
            raysAnim.Commit(this, "PostGameRaysSpin", 16, 10000, null, null, () => true);
            // Not awaited, so the fade runs alongside the card entrance. Rays end dimmer after a
            // loss.
            PostGameRaysImage.FadeTo(won ? 0.5 : 0.2, 600);

            // Small delay so overlay renders first
            await Task.Delay(150);

            // Animate card appearance with spring effect
            await Task.WhenAll(
                PostGameRewardCard.FadeTo(1, 400, Easing.CubicOut),
                PostGameRewardCard.ScaleTo(1.05, 500, Easing.SpringOut)
            );
            // The card overshoots to 1.05 in the step above, then settles back to 1.0, which gives
            // the bounce.
            await PostGameRewardCard.ScaleTo(1.0, 200, Easing.CubicIn);

            // Stagger-animate reward rows
            foreach (var child in PostGameRewardsStack.Children)
            {
                if (child is View row)
                {
                    // Each row waits 80 ms, then fades in and slides up from 40 units below.
                    // Because each row is awaited, the rows appear one after another: three rows
                    // take at least about 3 × (80 + 350) ms.
                    row.TranslationY = 40;
                    row.Opacity = 0;
                    await Task.Delay(80);
                    await Task.WhenAll(
                        row.FadeTo(1, 250, Easing.CubicOut),
                        row.TranslateTo(0, 0, 350, Easing.SpringOut)
                    );
                }
            }

            // Show tap hint
            await Task.Delay(200);
            // Not awaited, so the hint fades in while the wait for a tap begins.
            PostGameTapHint.FadeTo(0.7, 400);

            // Wait for tap
            _postGameTcs = new TaskCompletionSource<bool>();
            // Resumes only when OnPostGameOverlayTapped completes the source. If no tap ever
            // comes, the rays keep spinning and the overlay stays up.
            await _postGameTcs.Task;

            // Cleanup
            this.AbortAnimation("PostGameRaysSpin");
            await PostGameRewardOverlay.FadeTo(0, 350, Easing.CubicIn);
            PostGameRewardOverlay.IsVisible = false;
            // Restores full opacity after hiding, so the next time the overlay is shown it is not
            // transparent.
            PostGameRewardOverlay.Opacity = 1;
        }

        /// <summary>
        /// Builds one reward pill: a rounded border in the accent colour with a gradient from that
        /// colour at 20% alpha to almost clear black, holding an emoji and bold white text. It
        /// starts hidden and offset by 40 to match the staggered entrance.
        /// </summary>
        private Border CreatePostGameRewardRow(string emoji, string text, Color accentColor)
        {
            var border = new Border
            {
                HorizontalOptions = LayoutOptions.Center,
                Padding = new Thickness(28, 14),
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 14 },
                StrokeThickness = 1,
                Stroke = accentColor,
                Opacity = 0,
                TranslationY = 40,
                MinimumWidthRequest = 220,
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(1, 0),
                    GradientStops = new GradientStopCollection
                    {
                        new GradientStop { Color = Color.FromRgba(accentColor.Red, accentColor.Green, accentColor.Blue, 0.2f), Offset = 0f },
                        new GradientStop { Color = Color.FromRgba(0f, 0f, 0f, 0.05f), Offset = 1f }
                    }
                }
            };

            var hStack = new HorizontalStackLayout
            {
                Spacing = 12,
                HorizontalOptions = LayoutOptions.Center,
                Children =
                {
                    new Label { Text = emoji, FontSize = 28, VerticalOptions = LayoutOptions.Center },
                    new Label
                    {
                        Text = text,
                        TextColor = Colors.White,
                        FontSize = 20,
                        FontFamily = "Vazirmatn",
                        FontAttributes = FontAttributes.Bold,
                        VerticalOptions = LayoutOptions.Center
                    }
                }
            };

            border.Content = hStack;
            return border;
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so the default page pop does not
        /// happen. The press is routed to the same main-menu reset as the back button.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            BackButton_Clicked(this, EventArgs.Empty);
            return true;
        }

        private async void BackButton_Clicked(object sender, EventArgs e)
        {
            // Resets the navigation stack to the main menu instead of popping back to the previous
            // page.
            await NavigationHelper.ResetToAsync<MainMenuPage>();
        }

        private async void ShareButton_Clicked(object sender, EventArgs e)
        {

            var viewModel = BindingContext as GameResultsViewModel;
            if (viewModel == null) return;

            try
            {
                // Any exception from building the text or from the share sheet is caught below and
                // reported as an error toast.
                string shareText = BuildShareText(viewModel);

                await Share.Default.RequestAsync(new ShareTextRequest
                {
                    Text = shareText,
                    Title = "اشتراک\u200Cگذاری نتیجه نبرد"
                });
            }
            catch (Exception ex)
            {
                _ = ex;
                await ToastService.ShowErrorAsync("خطا در اشتراک\u200Cگذاری. لطفاً دوباره تلاش کنید.");
            }
        }

        /// <summary>
        /// Assembles the share message as one string with CRLF line breaks. It has a boxed header,
        /// the result message, a badge, both names, the turn count, the player's army stats, point
        /// scores with stars for both sides, and the download line.
        /// </summary>
        private string BuildShareText(GameResultsViewModel vm)
        {
            // Calculate stars based on combat effectiveness score
            string GetStars(int score)
            {
                if (score >= 30) return "⭐⭐⭐";
                if (score >= 15) return "⭐⭐";
                if (score >= 1) return "⭐";
                return "—";
            }

            // Calculate "Combat Effectiveness" (simulated points for flavor)
            int playerPoints = vm.PlayerProvincesCaptured * 3 + vm.PlayerTroopsDefeated * 2 - vm.PlayerTroopsLost;
            int opponentPoints = vm.OpponentProvincesCaptured * 3 + vm.OpponentTroopsDefeated * 2 - vm.OpponentTroopsLost;

            string shortResult = "🤝 صلحی ناپایدار";
            // A win gets the crown badge. Every other result, including a draw, gets the battle
            // badge.
            if (vm.IsWin)
            {
                shortResult = "👑 امپراتوری شکست\u200Cناپذیر";
            }
            else
            {
                shortResult = "⚔\uFE0F  نبردی تا آخرین قطره خون";
            }

            // Joins the store name and download link into the closing call to action.
            string actionLink = $"📲 دانلود از {StoreName}:\r\n{StoreDownloadLink}";

            return "╔══════════════════════════╗\r\n" +
                   $"        🏛\uFE0F  {AppName} 🏛\uFE0F \r\n" +
                   "╚══════════════════════════╝\r\n" +
                   "\r\n" +
                   $"{vm.ResultMessage}\r\n" +
                   "\r\n" +
                   $"نشان افتخار: {shortResult}\r\n" +
                   "\r\n" +
                   "┌─────────────────────────┐\r\n" +
                   $"  👤 {vm.PlayerName}\r\n" +
                   "  🆚\r\n" +
                   $"  ⚔\uFE0F  {vm.OpponentName}\r\n" +
                   "└─────────────────────────┘\r\n" +
                   "\r\n" +
                   $"⏱\uFE0F   طول نبرد: {vm.TotalTurns} نوبت\r\n" +
                   "\r\n" +
                   "📊 آمار ارتش من:\r\n" +
                   $"  ⚔\uFE0F   حملات:  {vm.PlayerAttacks}\r\n" +
                   $"  🏰  استان\u200Cهای فتح شده:  {vm.PlayerProvincesCaptured}\r\n" +
                   $"  💀  دشمنان نابود شده:  {vm.PlayerTroopsDefeated}\r\n" +
                   $"  🏚\uFE0F   استان\u200Cهای از دست رفته:  {vm.PlayerProvincesLost}\r\n" +
                   $"  🪦  شهدای راه امپراتوری:  {vm.PlayerTroopsLost}\r\n" +
                   "\r\n" +
                   $"🎯 افتخار من: {playerPoints} {GetStars(playerPoints)}\r\n" +
                   $"🎯 افتخار دشمن: {opponentPoints} {GetStars(opponentPoints)}\r\n" +
                   "\r\n" +
                   "━━━━━━━━━━━━━━━━━━━━━━━━━\r\n" +
                   "🎮 آیا جرأت رویارویی با من را داری؟\r\n" +
                   "همین الان وارد میدان نبرد شو!\r\n" +
                   "\r\n" +
                   $"{actionLink}\r\n" +
                   "━━━━━━━━━━━━━━━━━━━━━━━━━";
        }
    }
}
