/*
 * Shows the signed-in player's referral code, invite count and invited names, and lets the player
 * copy or share that code or submit another player's code. Each time the page appears, it fetches
 * referral info using the session token from the shared game state and rebuilds the invited-names
 * list. When the server accepts a submitted code, the same load runs again so the count and list
 * refresh. The copy and share handlers read the code back from the label that the load filled in.
 */
using System;
using Microsoft.Maui.Controls;
using Dratador.AncientDomination.Common;

namespace Dratador.AncientDomination.Pages
{
    public partial class ReferralPage : ContentPage
    {
        private readonly GameApiClient _apiClient;
        private readonly State.GameState _gameState;

        /// <summary>
        /// Both dependencies are stored as given, and the token is read from the game state only
        /// when a request is made.
        /// </summary>
        public ReferralPage(GameApiClient apiClient, State.GameState gameState)
        {
            InitializeComponent();
            _apiClient = apiClient;
            _gameState = gameState;
        }

        /// <summary>
        /// Because this override is async void, no caller awaits the load, and the page renders
        /// before the data arrives.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await LoadReferralInfoAsync();
        }

        private async System.Threading.Tasks.Task LoadReferralInfoAsync()
        {
            // Without a token, nothing is requested and the labels keep whatever text they already
            // show.
            if (string.IsNullOrEmpty(_gameState.Token)) return;

            var info = await _apiClient.GetReferralInfoAsync(_gameState.Token);
            // A null result leaves the current labels and list unchanged.
            if (info != null)
            {
                MyReferralCodeLabel.Text = info.ReferralCode;
                InvitedCountLabel.Text = $"{info.InvitedCount} نفر";

                // The list is cleared before refilling so that repeated appearances, or a reload
                // after submitting, don't stack duplicate entries.
                InvitedNamesStack.Children.Clear();
                // A null list and an empty list both end up showing the single placeholder label
                // below.
                if (info.InvitedNames != null && info.InvitedNames.Count > 0)
                {
                    foreach (var name in info.InvitedNames)
                    {
                        // Each name gets its own rounded border; the colour string is ARGB, so
                        // alpha 0x1A (26 of 255) gives white at about 10% opacity.
                        var frame = new Border
                        {
                            BackgroundColor = Color.FromArgb("#1Affffff"),
                            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(6) },
                            Padding = new Thickness(10, 5)
                        };
                        var lbl = new Label
                        {
                            Text = $"⚔️ {name}",
                            TextColor = Colors.LightGray,
                            FontFamily = "Vazirmatn",
                            FontSize = 14,
                            VerticalOptions = LayoutOptions.Center
                        };
                        frame.Content = lbl;
                        InvitedNamesStack.Children.Add(frame);
                    }
                }
                else
                {
                    var emptyMsg = new Label
                    {
                        Text = "هنوز کسی دعوت نشده",
                        TextColor = Colors.Gray,
                        FontFamily = "Vazirmatn",
                        FontSize = 14,
                        HorizontalOptions = LayoutOptions.Center
                    };
                    InvitedNamesStack.Children.Add(emptyMsg);
                }
            }
        }

        private async void OnCopyCodeClicked(object sender, EventArgs e)
        {
            // The label's current text is copied as it is, with no check on its contents.
            await Clipboard.Default.SetTextAsync(MyReferralCodeLabel.Text);
            await Dratador.AncientDomination.Services.ToastService.ShowSuccessAsync("کد دعوت کپی شد.");
        }

        private async void OnShareClicked(object sender, EventArgs e)
        {
            string referralCode = MyReferralCodeLabel.Text;
            // Sharing stops if the label still holds the "Loading..." text or is empty, so no
            // placeholder is sent out as a code.
            if (referralCode == "Loading..." || string.IsNullOrEmpty(referralCode)) return;

            // A generic commander title is used when no current player is loaded.
            string playerName = _gameState.CurrentPlayer?.Name ?? "یک فرمانده باستانی";
            string message = $"👑 امپراتوری فاتحان تو را می‌خواند!\n\n" +
                             $"فرمانده {playerName} برای فتح سرزمین‌های پهناور نیازمند یاری توست. آیا شجاعت حضور در میدان نبرد را داری؟ ⚔️ \n\n" +
                             $"🎁 با وارد کردن کد دعوت اختصاصی زیر، از هدایا و جوایز ویژه بهره‌مند شو!\n" +
                             $"کد دعوت: {referralCode}\n\n" +
                             $"👇 همین الان از کافه بازار دانلود کن:\n" +
                             $"https://calvavex.ir/app/in.dratador.ancientdomination";

            // This opens the platform share sheet with the message as plain text, and the title
            // serves as the sheet's caption.
            await Microsoft.Maui.ApplicationModel.DataTransfer.Share.RequestAsync(new Microsoft.Maui.ApplicationModel.DataTransfer.ShareTextRequest
            {
                Text = message,
                Title = "دعوت به امپراتوری فاتحان"
            });
        }

        private async void OnSubmitCodeClicked(object sender, EventArgs e)
        {
            // The text is trimmed before the checks, and a null entry text becomes null and falls
            // into the empty case.
            var code = ReferralCodeEntry.Text?.Trim();
            if (string.IsNullOrEmpty(code))
            {
                await Dratador.AncientDomination.Services.ToastService.ShowErrorAsync("لطفا کد دعوت را وارد کنید.");
                return;
            }

            // For example, "ab" (2 characters) is rejected here, while any length from 3 to 20
            // inclusive goes on to the server.
            if (code.Length < 3 || code.Length > 20)
            {
                await Dratador.AncientDomination.Services.ToastService.ShowErrorAsync("کد معرف نامعتبر است (طول کد باید بین ۳ تا ۲۰ باشد).");
                return;
            }

            // On success, the entry is cleared and the info is reloaded; a null response shows a
            // generic error, while a non-null unsuccessful response shows nothing from this page.
            var resp = await _apiClient.SubmitReferralCodeAsync(_gameState.Token, code);
            if (resp != null && resp.Success)
            {
                ReferralCodeEntry.Text = string.Empty;
                await LoadReferralInfoAsync();
            }
            else if (resp == null)
            {
                await Dratador.AncientDomination.Services.ToastService.ShowErrorAsync("خطا در ثبت کد.");
            }
        }
        private async void OnBackClicked(object sender, EventArgs e)
        {
            // Navigation back goes through the shared helper rather than this page's own
            // navigation stack.
            await Dratador.AncientDomination.Services.NavigationHelper.GoBackAsync();
        }
    }
}
