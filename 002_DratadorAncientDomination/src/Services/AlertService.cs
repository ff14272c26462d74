/*
 * Shows modal dialogs built in code by adding a dimmed full-screen overlay to the top page's root
 * layout, rather than pushing a new page. Each public method builds its own overlay, bordered
 * container and buttons. It finds the topmost page through Shell, or else through the first
 * window's NavigationPage or root page, and attaches the overlay there. The returned task is
 * backed by a TaskCompletionSource. Button handlers complete it only after DismissAlert has
 * animated the overlay out and detached it. If no ContentPage with a Layout root is found, nothing
 * is shown and a fallback result is returned at once.
 */
namespace Dratador.AncientDomination.Services;
using System.Threading.Tasks;

public static class AlertService
{


    /// <summary>
    /// Shows a message with an accept button, plus a cancel button when cancel is non-empty. It
    /// resolves true for accept, and false for cancel or when no host page is found. The accept
    /// text is dark only when acceptColorHex equals the default gold literal exactly. Any other
    /// string, including the same colour written differently, gets white text.
    /// </summary>
    public static async Task<bool> ShowCustomAlertAsync(string title, string message, string accept = "تایید", string cancel = null, string acceptColorHex = "#C9973B", string acceptIconSource = null)
    {
        // Only the button handlers complete this, apart from the no-host fallbacks. The method
        // awaits it after the open animation, so the caller waits until a button is pressed and
        // the dismiss animation has finished.
        var tcs = new TaskCompletionSource<bool>();

        // Overlay background
        var overlay = new Grid
        {
            BackgroundColor = Colors.Black.WithAlpha(0.6f),
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill,
            ZIndex = 1000,
            Opacity = 0 // For fade in
        };

        // Dialog Container
        var dialogContainer = new Border
        {
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 16 },
            Stroke = Microsoft.Maui.Graphics.Color.FromArgb("#C9973B"),
            StrokeThickness = 1.5,
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#0B1118"),
            Padding = new Thickness(24),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 320,
            Scale = 0.8, // For spring animation
            Shadow = new Shadow
            {
                Brush = new SolidColorBrush(Colors.Black),
                Offset = new Point(0, 8),
                Radius = 16,
                Opacity = 0.8f
            }
        };

        // The order of the Add calls below is the visual order from top to bottom: optional title,
        // message, then the button row.
        var contentStack = new VerticalStackLayout { Spacing = 16 };

        // A null or empty title adds no label, so no empty row takes up the 16-unit spacing.
        if (!string.IsNullOrEmpty(title))
        {
            contentStack.Children.Add(new Label
            {
                Text = title,
                TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#C9973B"),
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            });
        }

        contentStack.Children.Add(new Label
        {
            Text = message,
            TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#F5E6C8"),
            FontSize = 14,
            HorizontalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.WordWrap
        });

        var buttonStack = new HorizontalStackLayout
        {
            Spacing = 12,
            HorizontalOptions = LayoutOptions.Center,
            Margin = new Thickness(0, 8, 0, 0)
        };

        // Both buttons are declared before any handler is attached, so each handler's closure can
        // disable the other button.
        Button cancelButton = null;
        Button acceptButton = null;

        if (!string.IsNullOrEmpty(cancel))
        {
            cancelButton = new Button
            {
                Text = cancel,
                BackgroundColor = Colors.Transparent,
                TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#B0A08A"),
                BorderColor = Microsoft.Maui.Graphics.Color.FromArgb("#B0A08A"),
                BorderWidth = 1,
                CornerRadius = 8,
                HeightRequest = 40,
                MinimumWidthRequest = 100,
                FontAttributes = FontAttributes.Bold
            };
        }

        // Example: the default gold colour gives a gold button with dark text. Passing a different
        // hex, such as a red, gives that background with white text.
        acceptButton = new Button
        {
            Text = accept,
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb(acceptColorHex),
            TextColor = Microsoft.Maui.Graphics.Color.FromArgb(acceptColorHex == "#C9973B" ? "#0B1118" : "#FFFFFF"),
            CornerRadius = 8,
            HeightRequest = 40,
            MinimumWidthRequest = 100,
            FontAttributes = FontAttributes.Bold
        };

        // The icon name goes through GameConfig.GetImagePath, and the result becomes the button's
        // image.
        if (!string.IsNullOrEmpty(acceptIconSource))
        {
            acceptButton.ImageSource = Dratador.AncientDomination.Common.GameConfig.GetImagePath(acceptIconSource);
        }

        if (cancelButton != null)
        {
            // IsEnabled acts as a one-shot guard. The first click disables both buttons, so a
            // second tap during the dismiss animation returns early and cannot start a second
            // DismissAlert.
            cancelButton.Clicked += async (s, e) =>
            {
                if (!cancelButton.IsEnabled) return;
                cancelButton.IsEnabled = false;
                if (acceptButton != null) acceptButton.IsEnabled = false;

                await DismissAlert(overlay, dialogContainer);
                // Uses TrySetResult, which does not throw if the source has already been
                // completed.
                tcs.TrySetResult(false);
            };
            // Cancel is added to the row before accept, so it comes first in the row's layout
            // order.
            buttonStack.Children.Add(cancelButton);
        }

        acceptButton.Clicked += async (s, e) =>
        {
            if (!acceptButton.IsEnabled) return;
            acceptButton.IsEnabled = false;
            if (cancelButton != null) cancelButton.IsEnabled = false;

            // The loading text and a 1.5-second wait happen only when the accept label equals this
            // exact literal. Both buttons are already disabled, so another click cannot cut the
            // wait short.
            if (accept == "قبول")
            {
                acceptButton.Text = "در حال بارگذاری...";
                await Task.Delay(1500);
            }

            await DismissAlert(overlay, dialogContainer);
            tcs.TrySetResult(true);
        };

        buttonStack.Children.Add(acceptButton);
        contentStack.Children.Add(buttonStack);
        dialogContainer.Content = contentStack;
        overlay.Children.Add(dialogContainer);

        // The topmost page is the last entry of the Shell navigation stack, or Shell's current
        // page if the stack gives nothing. Without a Shell, the fallback below checks the first
        // application window.
        var topPage = Shell.Current?.Navigation?.NavigationStack?.LastOrDefault() ?? Shell.Current?.CurrentPage;
        if (topPage == null)
        {
            var win = Application.Current?.Windows?.FirstOrDefault();
            // When the window holds a NavigationPage, its last pushed page is used rather than the
            // NavigationPage itself, because only a ContentPage can host the overlay.
            if (win?.Page is NavigationPage nav)
            {
                topPage = nav.Navigation?.NavigationStack?.LastOrDefault() ?? nav.CurrentPage;
            }
            else
            {
                topPage = win?.Page;
            }
        }

        // The overlay becomes a child of the page's Content, so the page must be a ContentPage
        // whose Content is a Layout.
        if (topPage is ContentPage contentPage)
        {
            if (contentPage.Content is Grid mainGrid)
            {
                mainGrid.Children.Add(overlay);
                // The overlay spans every row and column so it covers the whole grid. Math.Max
                // keeps each span at least 1 when no definitions exist. For example, 0 rows gives
                // a row span of 1, and 3 rows gives a span of 3.
                Grid.SetRowSpan(overlay, Math.Max(1, mainGrid.RowDefinitions.Count));
                Grid.SetColumnSpan(overlay, Math.Max(1, mainGrid.ColumnDefinitions.Count));
            }
            else if (contentPage.Content is Layout layout)
            {
                // In a layout that is not a Grid, the overlay is appended as the last child, so
                // that layout's own arrangement decides where it sits.
                layout.Children.Add(overlay);
            }
            else
            {
                // fallback if it's not a grid/layout
                tcs.TrySetResult(false);
                // The source is completed before it is awaited, so this returns false at once with
                // no UI, a result the caller cannot tell apart from cancel.
                return await tcs.Task;
            }
        }
        else
        {
            // fallback or return immediately if no ContentPage found
            tcs.TrySetResult(false);
            return await tcs.Task;
        }

        // Animate in
        await Task.WhenAll(
            overlay.FadeTo(1, 200, Easing.CubicOut),
            dialogContainer.ScaleTo(1, 200, Easing.SpringOut)
        );

        // Before this line, the overlay fades from 0 to 1 and the container scales from 0.8 to 1
        // together over 200 ms. The result may already be set if a button was tapped during that
        // animation.
        return await tcs.Task;
    }

    /// <summary>
    /// Reverses the open animation over 150 ms, then removes the overlay from its parent. Removal
    /// comes after the animations are awaited, so callers that set their result after this call do
    /// so only once the dialog is gone.
    /// </summary>
    private static async Task DismissAlert(Grid overlay, Border dialogContainer)
    {
        // Animate out
        await Task.WhenAll(
            overlay.FadeTo(0, 150, Easing.CubicIn),
            dialogContainer.ScaleTo(0.8, 150, Easing.CubicIn)
        );

        // Grid is matched before the general Layout case, and both call Children.Remove. An
        // overlay with no parent is left as it is.
        if (overlay.Parent is Grid parentGrid)
        {
            parentGrid.Children.Remove(overlay);
        }
        else if (overlay.Parent is Layout parentLayout)
        {
            parentLayout.Children.Remove(overlay);
        }
    }

    /// <summary>
    /// Single-button variant that resolves true on click, or false when no host page is found. The
    /// picture is imageUrl if it is non-empty, otherwise icon shown as 72-point text, otherwise
    /// nothing.
    /// </summary>
    public static async Task<bool> ShowRewardAlertAsync(string title, string message, string imageUrl, string icon = null, string accept = "تایید")
    {
        var tcs = new TaskCompletionSource<bool>();

        var overlay = new Grid
        {
            BackgroundColor = Colors.Black.WithAlpha(0.6f),
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill,
            ZIndex = 1000,
            Opacity = 0
        };

        var dialogContainer = new Border
        {
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 16 },
            Stroke = Microsoft.Maui.Graphics.Color.FromArgb("#C9973B"),
            StrokeThickness = 1.5,
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#0B1118"),
            Padding = new Thickness(24),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 320,
            Scale = 0.8,
            Shadow = new Shadow
            {
                Brush = new SolidColorBrush(Colors.Black),
                Offset = new Point(0, 8),
                Radius = 16,
                Opacity = 0.8f
            }
        };

        var contentStack = new VerticalStackLayout { Spacing = 16 };

        if (!string.IsNullOrEmpty(title))
        {
            contentStack.Children.Add(new Label
            {
                Text = title,
                TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#C9973B"),
                FontSize = 20,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            });
        }

        if (!string.IsNullOrEmpty(imageUrl))
        {
            // The string reaches Source through the implicit string-to-ImageSource conversion,
            // which treats it as an absolute URI or a file name.
            contentStack.Children.Add(new Image
            {
                Source = imageUrl,
                HeightRequest = 120,
                WidthRequest = 120,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 8, 0, 8)
            });
        }
        else if (!string.IsNullOrEmpty(icon))
        {
            contentStack.Children.Add(new Label
            {
                Text = icon,
                FontSize = 72,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 8, 0, 8)
            });
        }

        contentStack.Children.Add(new Label
        {
            Text = message,
            TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#F5E6C8"),
            FontSize = 16,
            HorizontalTextAlignment = TextAlignment.Center,
            LineBreakMode = LineBreakMode.WordWrap
        });

        var buttonStack = new HorizontalStackLayout
        {
            Spacing = 12,
            HorizontalOptions = LayoutOptions.Center,
            Margin = new Thickness(0, 8, 0, 0)
        };

        var acceptButton = new Button
        {
            Text = accept,
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#C9973B"),
            TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#0B1118"),
            CornerRadius = 8,
            HeightRequest = 44,
            MinimumWidthRequest = 120,
            FontAttributes = FontAttributes.Bold,
            FontSize = 16
        };

        // Dismisses first, then completes with true, so the caller resumes only after the overlay
        // has been removed.
        acceptButton.Clicked += async (s, e) =>
        {
            await DismissAlert(overlay, dialogContainer);
            tcs.TrySetResult(true);
        };

        buttonStack.Children.Add(acceptButton);
        contentStack.Children.Add(buttonStack);
        dialogContainer.Content = contentStack;
        overlay.Children.Add(dialogContainer);

        // Same host-page lookup as in ShowCustomAlertAsync: Shell stack first, then the first
        // window.
        var topPage = Shell.Current?.Navigation?.NavigationStack?.LastOrDefault() ?? Shell.Current?.CurrentPage;
        if (topPage == null)
        {
            var win = Application.Current?.Windows?.FirstOrDefault();
            if (win?.Page is NavigationPage nav)
            {
                topPage = nav.Navigation?.NavigationStack?.LastOrDefault() ?? nav.CurrentPage;
            }
            else
            {
                topPage = win?.Page;
            }
        }

        if (topPage is ContentPage contentPage)
        {
            if (contentPage.Content is Grid mainGrid)
            {
                mainGrid.Children.Add(overlay);
                Grid.SetRowSpan(overlay, Math.Max(1, mainGrid.RowDefinitions.Count));
                Grid.SetColumnSpan(overlay, Math.Max(1, mainGrid.ColumnDefinitions.Count));
            }
            else if (contentPage.Content is Layout layout)
            {
                layout.Children.Add(overlay);
            }
            else
            {
                // No Layout root is available, so this returns false immediately without showing
                // anything.
                tcs.TrySetResult(false);
                return await tcs.Task;
            }
        }
        else
        {
            tcs.TrySetResult(false);
            return await tcs.Task;
        }

        await Task.WhenAll(
            overlay.FadeTo(1, 200, Easing.CubicOut),
            dialogContainer.ScaleTo(1, 200, Easing.SpringOut)
        );

        // Waits here for the button click after the 200 ms open animation.
        return await tcs.Task;
    }

    /// <summary>
    /// Shows one button per option and resolves to the text of the pressed option, or to the cancel
    /// text when cancel is pressed. If no host page is found, it resolves to cancel, or to an empty
    /// string when cancel is null. An empty options array shows only the title and the optional
    /// cancel button.
    /// </summary>
    public static async Task<string> ShowOptionsAsync(string title, string cancel, params string[] options)
    {
        var tcs = new TaskCompletionSource<string>();

        var overlay = new Grid
        {
            BackgroundColor = Colors.Black.WithAlpha(0.6f),
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill,
            ZIndex = 1000,
            Opacity = 0
        };

        var dialogContainer = new Border
        {
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 16 },
            Stroke = Microsoft.Maui.Graphics.Color.FromArgb("#C9973B"),
            StrokeThickness = 1.5,
            BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#0B1118"),
            Padding = new Thickness(24),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 320,
            Scale = 0.8,
            Shadow = new Shadow
            {
                Brush = new SolidColorBrush(Colors.Black),
                Offset = new Point(0, 8),
                Radius = 16,
                Opacity = 0.8f
            }
        };

        var contentStack = new VerticalStackLayout { Spacing = 16 };

        if (!string.IsNullOrEmpty(title))
        {
            contentStack.Children.Add(new Label
            {
                Text = title,
                TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#C9973B"),
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center
            });
        }

        var optionsStack = new VerticalStackLayout { Spacing = 8 };

        // Options are stacked vertically in array order with 8-unit spacing, so the first string
        // appears at the top.
        foreach (var option in options)
        {
            var optBtn = new Button
            {
                Text = option,
                BackgroundColor = Microsoft.Maui.Graphics.Color.FromArgb("#1C2431"),
                TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#F5E6C8"),
                CornerRadius = 8,
                HeightRequest = 44,
                FontAttributes = FontAttributes.Bold,
                BorderColor = Microsoft.Maui.Graphics.Color.FromArgb("#C9973B"),
                BorderWidth = 1
            };

            // Each lambda captures that iteration's own option variable, because foreach creates a
            // fresh variable per pass. Pressing the second of three buttons therefore resolves to
            // the second string.
            optBtn.Clicked += async (s, e) =>
            {
                await DismissAlert(overlay, dialogContainer);
                tcs.TrySetResult(option);
            };

            optionsStack.Children.Add(optBtn);
        }

        contentStack.Children.Add(optionsStack);

        // Cancel sits below the options in the vertical stack, not in a row beside them, and only
        // when cancel is non-empty.
        if (!string.IsNullOrEmpty(cancel))
        {
            var cancelBtn = new Button
            {
                Text = cancel,
                BackgroundColor = Colors.Transparent,
                TextColor = Microsoft.Maui.Graphics.Color.FromArgb("#B0A08A"),
                BorderColor = Microsoft.Maui.Graphics.Color.FromArgb("#B0A08A"),
                BorderWidth = 1,
                CornerRadius = 8,
                HeightRequest = 40,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0, 8, 0, 0)
            };
            cancelBtn.Clicked += async (s, e) =>
            {
                await DismissAlert(overlay, dialogContainer);
                // Cancel resolves to its own label, so callers compare the result with that text.
                // An option whose text equals cancel gives the same result.
                tcs.TrySetResult(cancel);
            };

            contentStack.Children.Add(cancelBtn);
        }

        dialogContainer.Content = contentStack;
        overlay.Children.Add(dialogContainer);

        var topPage = Shell.Current?.Navigation?.NavigationStack?.LastOrDefault() ?? Shell.Current?.CurrentPage;
        if (topPage == null)
        {
            var win = Application.Current?.Windows?.FirstOrDefault();
            if (win?.Page is NavigationPage nav)
            {
                topPage = nav.Navigation?.NavigationStack?.LastOrDefault() ?? nav.CurrentPage;
            }
            else
            {
                topPage = win?.Page;
            }
        }

        if (topPage is ContentPage contentPage)
        {
            if (contentPage.Content is Grid mainGrid)
            {
                mainGrid.Children.Add(overlay);
                Grid.SetRowSpan(overlay, Math.Max(1, mainGrid.RowDefinitions.Count));
                Grid.SetColumnSpan(overlay, Math.Max(1, mainGrid.ColumnDefinitions.Count));
            }
            else if (contentPage.Content is Layout layout)
            {
                layout.Children.Add(overlay);
            }
            else
            {
                // Falls back to the cancel text, or to an empty string when cancel is null, so the
                // awaited string is never null here.
                tcs.TrySetResult(cancel ?? string.Empty);
                return await tcs.Task;
            }
        }
        else
        {
            tcs.TrySetResult(cancel ?? string.Empty);
            return await tcs.Task;
        }

        await Task.WhenAll(
            overlay.FadeTo(1, 200, Easing.CubicOut),
            dialogContainer.ScaleTo(1, 200, Easing.SpringOut)
        );

        // Resolves to whichever option or cancel label was pressed, after the open animation has
        // run.
        return await tcs.Task;
    }
}
