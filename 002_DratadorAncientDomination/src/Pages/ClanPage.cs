/*
 * Builds a bordered card that shows a clan name and status and offers a cancel button. Its labels
 * and the button's parameter bind to whatever BindingContext the card inherits, since none is set
 * here. The button's command comes from the nearest ancestor whose BindingContext is a
 * ClanViewModel.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using global::Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.Pages
{
    public partial class ClanPage : ContentPage
    {
        private sealed partial class ClanPageContentBuilder
        {
            /// <summary>
            /// Returns the card typed as object, so callers must cast it to a view before placing
            /// it in a layout.
            /// </summary>
            internal object BuildMyRequestCard()
            {
                // The stroke colour's leading 0x40 is its alpha (64 of 255, about 25% opaque), and
                // the background alpha is 17 of 255, about 7%, giving a faint white tint.
                var card = new Border
                {
                    StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(12) },
                    Stroke = new SolidColorBrush(Color.FromArgb("#40D4A444")),
                    StrokeThickness = 1D,
                    BackgroundColor = Color.FromRgba(255, 255, 255, 17),
                    Padding = new Thickness(15D)
                };

                // The star column takes the remaining width for the text, and the auto column is
                // sized to the 90-wide button.
                var grid = new Grid
                {
                    ColumnDefinitions =
                    {
                        new ColumnDefinition(GridLength.Star),
                        new ColumnDefinition(GridLength.Auto)
                    },
                    RowDefinitions =
                    {
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Auto)
                    }
                };

                var nameLabel = new Label
                {
                    FontFamily = "Vazirmatn",
                    FontSize = 16D,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Colors.White
                };
                Grid.SetRow(nameLabel, 0);
                Grid.SetColumn(nameLabel, 0);
                nameLabel.SetBinding(Label.TextProperty, new Binding("ClanName"));
                grid.Children.Add(nameLabel);

                var statusLabel = new Label
                {
                    FontFamily = "Vazirmatn",
                    FontSize = 12D
                };
                Grid.SetRow(statusLabel, 1);
                Grid.SetColumn(statusLabel, 0);
                statusLabel.SetBinding(Label.TextProperty, new Binding("Status"));
                // Text colour is set from a looked-up resource instead of a literal, so it follows
                // the shared muted style.
                statusLabel.SetValue(Label.TextColorProperty, FindResource("MutedText"));
                grid.Children.Add(statusLabel);

                var cancelButton = new Button
                {
                    Text = "لغو درخواست",
                    BackgroundColor = Color.FromRgb(204, 51, 51),
                    TextColor = Colors.White,
                    FontFamily = "Vazirmatn",
                    FontSize = 11D,
                    CornerRadius = 6,
                    HeightRequest = 35D,
                    WidthRequest = 90D,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(cancelButton, 0);
                // Spanning both rows with centred vertical options keeps the button level with the
                // midpoint of the name and status lines.
                Grid.SetRowSpan(cancelButton, 2);
                Grid.SetColumn(cancelButton, 1);
                // Ancestor level 1 selects the first matching ancestor, so the command comes from
                // the page's view model rather than the card's own context.
                cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelMyRequestCommand",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ClanViewModel), 1)));
                cancelButton.SetBinding(Button.CommandParameterProperty, new Binding("RequestId"));
                grid.Children.Add(cancelButton);

                card.Content = grid;
                return card;
            }
        }
    }
}
