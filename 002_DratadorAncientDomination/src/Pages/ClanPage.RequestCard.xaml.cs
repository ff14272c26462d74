/*
 * Builds, in code, the visual card for one clan join request: a rounded border around a grid row
 * holding an avatar, the requester's name and trophy text, and accept and reject tap targets. The
 * text fields bind to the card's own binding context, the request item with UserName, UserTrophies
 * and Id. Both tap targets instead look up the visual tree to the nearest ClanViewModel context
 * for their commands, and pass the item's Id as the parameter. The card background and the label
 * colours come from FindResource, and the other colours are fixed inline.
 */
using Dratador.AncientDomination.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
namespace Dratador.AncientDomination.Pages;

public partial class ClanPage : ContentPage
{
    private sealed partial class ClanPageContentBuilder
    {
        /// <summary>
        /// Each call creates a new element tree with no data filled in. Every per-request value
        /// arrives through bindings once a binding context reaches the card.
        /// </summary>
        internal object BuildRequestCard()
        {
            var card = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = 12 },
                Stroke = new SolidColorBrush(Color.FromArgb("#40D4A444")),
                StrokeThickness = 1,
                Padding = new Thickness(14, 10)
            };
            // The background is set through SetValue with whatever FindResource returns, rather
            // than through a typed property.
            card.SetValue(VisualElement.BackgroundColorProperty, FindResource("CardBg"));

            // The star column takes all leftover width, which pushes the auto-sized columns after
            // it to the row's far side. The buttons sit in columns 3 and 4.
            var row = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Auto)
                },
                ColumnSpacing = 12
            };

            // This is a fixed 40 by 40 icon with no bindings, so every request shows the same
            // avatar.
            var avatar = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = 10 },
                BackgroundColor = Color.FromArgb("#33D4A444"),
                StrokeThickness = 0,
                WidthRequest = 40,
                HeightRequest = 40,
                VerticalOptions = LayoutOptions.Center,
                Content = new Label
                {
                    Text = "👤",
                    FontSize = 18,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                }
            };
            Grid.SetColumn(avatar, 0);
            row.Children.Add(avatar);

            var info = new VerticalStackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Spacing = 2
            };
            Grid.SetColumn(info, 1);

            var nameLabel = new Label
            {
                FontSize = 15,
                FontAttributes = FontAttributes.Bold,
                FontFamily = "VazirmatnBold"
            };
            // No source is given, so the path resolves against the binding context the card
            // inherits, which is the request item.
            nameLabel.SetBinding(Label.TextProperty, new Binding("UserName"));
            nameLabel.SetValue(Label.TextColorProperty, FindResource("Cream"));
            info.Children.Add(nameLabel);

            var trophiesLabel = new Label
            {
                FontSize = 12,
                FontFamily = "Vazirmatn"
            };
            // The bound value fills {0}. For example, a UserTrophies of 250 shows as the trophy
            // icon, then 250, then the suffix word.
            trophiesLabel.SetBinding(Label.TextProperty, new Binding("UserTrophies", stringFormat: "🏆 {0} امتیاز"));
            trophiesLabel.SetValue(Label.TextColorProperty, FindResource("GoldBright"));
            info.Children.Add(trophiesLabel);
            row.Children.Add(info);

            // A Border with a tap recognizer acts as the button, so a tap anywhere inside its
            // padding counts.
            var acceptButton = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = 8 },
                Stroke = new SolidColorBrush(Color.FromArgb("#3E6A2E")),
                StrokeThickness = 1,
                BackgroundColor = Color.FromArgb("#2E4A1E"),
                Padding = new Thickness(12, 6),
                VerticalOptions = LayoutOptions.Center,
                Content = new Label
                {
                    Text = "✔ تایید",
                    FontSize = 12,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.FromArgb("#C8E6A0"),
                    FontFamily = "VazirmatnBold",
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                }
            };
            Grid.SetColumn(acceptButton, 3);
            var acceptTap = new TapGestureRecognizer();
            // The command lives on the page's view model, not on the request item. The relative
            // source therefore walks up to the first ancestor whose BindingContext is a
            // ClanViewModel (level 1 means the nearest one). Without it, the path would be looked
            // up on the request item.
            acceptTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("AcceptJoinRequestCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ClanViewModel), 1)));
            // The parameter keeps the normal item context, so the command receives the Id of the
            // request that was tapped.
            acceptTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Id"));
            acceptButton.GestureRecognizers.Add(acceptTap);
            row.Children.Add(acceptButton);

            var rejectButton = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = 8 },
                Stroke = new SolidColorBrush(Color.FromArgb("#D32F2F")),
                StrokeThickness = 1,
                BackgroundColor = Color.FromArgb("#33D32F2F"),
                Padding = new Thickness(12, 6),
                VerticalOptions = LayoutOptions.Center,
                Content = new Label
                {
                    Text = "✖ رد",
                    FontSize = 12,
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.FromArgb("#EF5350"),
                    FontFamily = "VazirmatnBold",
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                }
            };
            Grid.SetColumn(rejectButton, 4);
            var rejectTap = new TapGestureRecognizer();
            // This uses the same ancestor lookup as the accept button, bound to the rejection
            // command, and it also passes the item's Id.
            rejectTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("RejectJoinRequestCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ClanViewModel), 1)));
            rejectTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Id"));
            rejectButton.GestureRecognizers.Add(rejectTap);
            row.Children.Add(rejectButton);

            // The grid becomes the card's only child, and the caller receives the whole card as an
            // object.
            card.Content = row;
            return card;
        }
    }
}
