/*
 * Builds in code the card for one clan member. The card is a rounded border around a six-column
 * grid holding an avatar with an online dot, the name with role badge and stats, a trophy count,
 * and three action buttons. Every displayed value binds by path to the card's own binding context.
 * Each tap command instead binds through a relative source that climbs to an ancestor whose
 * BindingContext is a ClanViewModel, and passes the member's UserId as its parameter. Colors are
 * partly hex literals and partly resource keys, looked up first in the owner page's resources and
 * then in the application's.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.Pages;

public partial class ClanPage : ContentPage
{
    private sealed partial class ClanPageContentBuilder
    {
        /// <summary>
        /// No BindingContext is set here, so every path binding below stays empty until a member
        /// object becomes the card's context. The result is typed as object although it is always a
        /// Border.
        /// </summary>
        internal object BuildMemberCard()
        {
            var card = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = 12 },
                Stroke = new SolidColorBrush(Color.FromArgb("#40D4A444")),
                StrokeThickness = 1
            };
            // SetValue is used because LookupResource returns object. A key that is found in
            // neither dictionary yields null, which is then set as the background.
            card.SetValue(VisualElement.BackgroundColorProperty, LookupResource("CardBg"));
            card.Padding = new Thickness(14, 10);

            // Column 0 holds the avatar and column 1 the info stack, which takes all remaining
            // width. Column 2 holds trophies and columns 3 to 5 the three action buttons, each
            // sized to its content.
            var layout = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Auto)
                },
                ColumnSpacing = 12
            };

            // Avatar with online indicator
            var avatarHolder = new Grid
            {
                WidthRequest = 48,
                HeightRequest = 48,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(avatarHolder, 0);

            // A corner radius of 24 is half the holder's 48-unit size, so the frame is drawn as a
            // circle.
            var avatarFrame = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = 24 },
                BackgroundColor = Color.FromArgb("#33D4A444"),
                StrokeThickness = 1
            };
            avatarFrame.SetValue(Border.StrokeProperty, LookupResource("GoldDim"));

            var avatar = new Image
            {
                Aspect = Aspect.AspectFill,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            // The cast is direct. A missing converter key gives null and the binding runs without
            // a converter, while a resource of another type throws InvalidCastException.
            avatar.SetBinding(Image.SourceProperty,
                new Binding("Avatar", converter: (IValueConverter)LookupResource("LocalImageConverter")));
            avatarFrame.Content = avatar;
            avatarHolder.Children.Add(avatarFrame);

            // The dot is added after the frame, so it is drawn over the avatar.
            var onlineDot = new Ellipse
            {
                WidthRequest = 14,
                HeightRequest = 14
            };
            onlineDot.SetValue(Shape.FillProperty, LookupResource("GreenAccent"));
            onlineDot.Stroke = new SolidColorBrush(Color.FromArgb("#1A0E0904"));
            onlineDot.StrokeThickness = 2;
            onlineDot.HorizontalOptions = LayoutOptions.End;
            onlineDot.VerticalOptions = LayoutOptions.Start;
            // The negative top and right margins push the dot 2 units past the avatar's top-right
            // edge.
            onlineDot.Margin = new Thickness(0, -2, -2, 0);
            onlineDot.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsOnline"));
            avatarHolder.Children.Add(onlineDot);
            layout.Children.Add(avatarHolder);

            // Name, role and stats
            var info = new VerticalStackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Spacing = 3
            };
            Grid.SetColumn(info, 1);

            // A tap anywhere in the name and stats column runs the view model's ViewPlayerCommand.
            // Its parameter is UserId, read from the member context rather than the view model.
            var viewPlayerTap = new TapGestureRecognizer();
            viewPlayerTap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("ViewPlayerCommand", source: CreateViewModelSource()));
            viewPlayerTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("UserId"));
            info.GestureRecognizers.Add(viewPlayerTap);

            var nameRow = new HorizontalStackLayout { Spacing = 6 };

            var nameLabel = new Label
            {
                FontSize = 15,
                FontAttributes = FontAttributes.Bold
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
            nameLabel.SetValue(Label.TextColorProperty, LookupResource("Cream"));
            nameLabel.FontFamily = "VazirmatnBold";
            nameLabel.MaxLines = 1;
            // Long names are cut off with an ellipsis on one line, so the role badge stays beside
            // them.
            nameLabel.LineBreakMode = LineBreakMode.TailTruncation;
            nameRow.Children.Add(nameLabel);

            var roleBadge = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = 6 },
                BackgroundColor = Color.FromArgb("#22D4A444"),
                Padding = new Thickness(4, 2),
                VerticalOptions = LayoutOptions.Center
            };
            var roleLabel = new Label { FontSize = 10 };
            roleLabel.SetBinding(Label.TextProperty, new Binding("PersianRole"));
            roleLabel.SetValue(Label.TextColorProperty, LookupResource("Gold"));
            roleLabel.FontFamily = "Vazirmatn";
            roleBadge.Content = roleLabel;
            nameRow.Children.Add(roleBadge);
            info.Children.Add(nameRow);

            var statsRow = new HorizontalStackLayout { Spacing = 8 };
            // Each stat inserts its bound value into the {0} slot of its format. For example,
            // Level 7 shows the format text with 7 in place of {0}.
            statsRow.Children.Add(CreateStatLabel("Level", "⭐ سطح {0}", "MutedText"));
            statsRow.Children.Add(CreateSeparator());
            statsRow.Children.Add(CreateStatLabel("DonationsGiven", "💎 وفاداری: {0}", "GreenAccent"));
            statsRow.Children.Add(CreateSeparator());
            statsRow.Children.Add(CreateStatLabel("DonationsReceived", "دریافت: {0}", "RedAccent"));
            info.Children.Add(statsRow);
            layout.Children.Add(info);

            // Trophies
            var trophiesLabel = new Label();
            Grid.SetColumn(trophiesLabel, 2);
            trophiesLabel.SetBinding(Label.TextProperty, new Binding("Trophies", stringFormat: "🏆 {0}"));
            trophiesLabel.FontSize = 13;
            trophiesLabel.SetValue(Label.TextColorProperty, LookupResource("GoldBright"));
            trophiesLabel.FontFamily = "Vazirmatn";
            trophiesLabel.VerticalOptions = LayoutOptions.Center;
            layout.Children.Add(trophiesLabel);

            // Member actions
            layout.Children.Add(CreateActionButton(3, "#3E6A2E", "#334CAF50", "CanBeChallenged",
                "ChallengeMemberCommand", "مبارزه", "#C8E6A0"));
            // Buttons sit in columns 3, 4 and 5 in that order. Each one is visible only while its
            // flag on the member is true.
            layout.Children.Add(CreateActionButton(4, "#0288D1", "#330288D1", "CanChangeRole",
                "ChangeRoleCommand", "تغییر مقام", "#81D4FA"));
            layout.Children.Add(CreateActionButton(5, "#B71C1C", "#33B71C1C", "CanBeKicked",
                "KickMemberCommand", "اخراج", "#EF5350"));

            card.Content = layout;
            return card;
        }

        /// <summary>
        /// The color comes from a resource key rather than a literal, so it follows whatever the
        /// page or application defines for that key.
        /// </summary>
        private Label CreateStatLabel(string path, string format, string colorKey)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(path, stringFormat: format));
            label.FontSize = 11;
            label.SetValue(Label.TextColorProperty, LookupResource(colorKey));
            label.FontFamily = "Vazirmatn";
            return label;
        }

        /// <summary>
        /// Static, because its color is a fixed literal and needs no resource lookup.
        /// </summary>
        private static Label CreateSeparator()
        {
            return new Label
            {
                Text = "|",
                FontSize = 11,
                TextColor = Color.FromArgb("#40D4A444")
            };
        }

        /// <summary>
        /// The three color strings are hex values parsed by Color.FromArgb. Eight-digit ones such
        /// as #334CAF50 carry alpha first, so that background is a faint tint.
        /// </summary>
        private static Border CreateActionButton(int column, string strokeColor, string backgroundColor,
            string visibilityPath, string commandPath, string text, string textColor)
        {
            var button = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = 8 },
                Stroke = new SolidColorBrush(Color.FromArgb(strokeColor)),
                StrokeThickness = 1,
                BackgroundColor = Color.FromArgb(backgroundColor),
                Padding = new Thickness(10, 6),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(button, column);
            button.SetBinding(VisualElement.IsVisibleProperty, new Binding(visibilityPath));

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding(commandPath, source: CreateViewModelSource()));
            // The command comes from the view model, but its parameter comes from the card's own
            // member context. Each button therefore acts on its own member.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("UserId"));
            button.GestureRecognizers.Add(tap);

            button.Content = new Label
            {
                Text = text,
                FontSize = 11,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.FromArgb(textColor),
                FontFamily = "VazirmatnBold",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            return button;
        }

        /// <summary>
        /// Each call creates a new source. Level 1 selects the first ancestor, walking upward,
        /// whose BindingContext is a ClanViewModel.
        /// </summary>
        private static RelativeBindingSource CreateViewModelSource()
        {
            return new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext,
                typeof(ClanViewModel), 1);
        }

        /// <summary>
        /// Page resources are checked first, so a page-level key takes precedence over an
        /// application-level one with the same name. Null is returned when neither holds the key,
        /// or when both the owner page and the application are null.
        /// </summary>
        private object LookupResource(string key)
        {
            if (OwnerPage != null && OwnerPage.Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
