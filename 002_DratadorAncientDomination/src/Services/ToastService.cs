using Microsoft.Maui.Controls.Shapes;

namespace Dratador.AncientDomination.Services;

/// <summary>
/// سرویس نمایش پیام‌های کوتاه (Toast)
/// </summary>
public static class ToastService
{
    /// <summary>
    /// نمایش نوتیفیکیشن کوتاه
    /// </summary>
    /// <param name="message">متن پیام</param>
    /// <param name="durationMs">مدت زمان نمایش (میلی‌ثانیه)</param>
    /// <param name="backgroundColor">رنگ پس‌زمینه</param>
    /// <param name="textColor">رنگ متن</param>
    public static async Task ShowAsync(
        string message,
        int durationMs = 2500,
        Color? backgroundColor = null,
        Color? textColor = null)
    {
        // The defaults match the success colours, so a plain ShowAsync call looks the same as
        // ShowSuccessAsync.
        backgroundColor ??= Color.FromArgb("#2E4A1E");
        textColor ??= Color.FromArgb("#C8E6A0");

        // ایجاد المان Toast
        var toast = new Border
        {
            StrokeShape = new RoundRectangle { CornerRadius = 12 },
            Stroke = Colors.Transparent,
            BackgroundColor = backgroundColor,
            Padding = new Thickness(20, 12),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.End,
            Margin = new Thickness(0, 0, 0, 40),
            Opacity = 0,
            ZIndex = 999,
            Shadow = new Shadow
            {
                Brush = new SolidColorBrush(Colors.Black),
                Offset = new Point(0, 4),
                Radius = 8,
                Opacity = 0.5f
            },
            Content = new Label
            {
                Text = message,
                TextColor = textColor,
                FontSize = 14,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            }
        };

        // پیدا کردن صفحه فعلی و اضافه کردن toast به layout
        // استفاده از Navigation.NavigationStack برای پیدا کردن صفحه فعلی
        var currentPage = Shell.Current?.Navigation?.NavigationStack?.LastOrDefault() 
            ?? Shell.Current?.CurrentPage;
        
        // اگر از Shell استفاده نمی‌کنیم، از Application.Current.MainPage استفاده می‌کنیم
        if (currentPage == null)
        {
            // When no Shell page is found, only the first window is checked.
            var window = Application.Current?.Windows?.FirstOrDefault();
            if (window?.Page is NavigationPage navPage)
            {
                // With a NavigationPage root, the top of its navigation stack is the visible page.
                currentPage = navPage.Navigation?.NavigationStack?.LastOrDefault() ?? navPage.CurrentPage;
            }
            else
            {
                // Whichever way the page is found, a toast is shown only if it is a ContentPage
                // whose Content is a Layout; otherwise nothing is shown and no error is raised.
                currentPage = window?.Page;
            }
        }

        // بررسی ContentPage
        if (currentPage is ContentPage contentPage)
        {
            // اگر Content یک Grid باشد
            if (contentPage.Content is Grid grid)
            {
                // The work is queued on the main thread and not awaited, so the returned task is
                // already complete before the toast appears.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    // Any failure while adding, animating or removing is swallowed so a toast
                    // never disturbs its caller.
                    try
                    {
                        // اضافه کردن toast
                        grid.Children.Add(toast);

                        // انیمیشن fade in
                        await toast.FadeTo(1, 250, Easing.CubicOut);

                        // صبر برای مدت زمان مشخص
                        await Task.Delay(durationMs);

                        // انیمیشن fade out
                        await toast.FadeTo(0, 250, Easing.CubicIn);

                        // حذف toast
                        grid.Children.Remove(toast);
                    }
                    catch
                    {
                        // در صورت خطا، بدون نوتیفیکیشن ادامه می‌دهیم
                    }
                });
            }
            // اگر Content یک Layout دیگر باشد
            else if (contentPage.Content is Layout layout)
            {
                // Layouts other than Grid place the toast by their own rules, so the centre and
                // bottom alignment may not hold there.
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        layout.Children.Add(toast);

                        await toast.FadeTo(1, 250, Easing.CubicOut);
                        // The toast stays on screen for 250 + durationMs + 250 ms, which is 3000
                        // ms with the default 2500.
                        await Task.Delay(durationMs);
                        await toast.FadeTo(0, 250, Easing.CubicIn);

                        layout.Children.Remove(toast);
                    }
                    catch
                    {
                        // در صورت خطا، بدون نوتیفیکیشن ادامه می‌دهیم
                    }
                });
            }
        }
    }

    /// <summary>
    /// نمایش پیام موفقیت (سبز)
    /// </summary>
    public static Task ShowSuccessAsync(string message)
    {
        return ShowAsync(message,
            backgroundColor: Color.FromArgb("#2E4A1E"),
            textColor: Color.FromArgb("#C8E6A0"));
    }

    /// <summary>
    /// نمایش پیام خطا (قرمز)
    /// </summary>
    public static Task ShowErrorAsync(string message)
    {
        // Error messages stay 500 ms longer than the 2500 ms default.
        return ShowAsync(message,
            durationMs: 3000,
            backgroundColor: Color.FromArgb("#5A1E1E"),
            textColor: Color.FromArgb("#E6A0A0"));
    }

    /// <summary>
    /// نمایش پیام اطلاعاتی (آبی)
    /// </summary>
    public static Task ShowInfoAsync(string message)
    {
        return ShowAsync(message,
            backgroundColor: Color.FromArgb("#1A2A4A"),
            textColor: Color.FromArgb("#A0C8E6"));
    }
}
