/*
 * Builds, in code, the view for one clan chat message: a header with avatar, sender name, time and
 * a report mark, and below it a bubble holding the text plus optional coin-request and
 * battle-request sections. Plain bindings read message properties from the row's own binding
 * context, while every command binding walks up to the nearest ancestor whose binding context is a
 * ClanViewModel. Data triggers built by VisibilityTrigger show or hide sections and buttons as
 * message flags change. Theme colors come from FindResource once, when the row is built.
 */
#pragma warning disable
namespace Dratador.AncientDomination.Pages;
using System;
using System.Collections.Generic;
using Dratador.AncientDomination.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

public partial class ClanPage : ContentPage
{
    private sealed partial class ClanPageContentBuilder
    {
        /// <summary>
        /// Returns the root layout of the row; nothing in it has a fixed data source, so every
        /// plain binding resolves against whatever binding context the row inherits.
        /// </summary>
        internal object BuildChatRow()
        {
            var rowStack = new VerticalStackLayout { Margin = new Thickness(4, 0) };

            // Header: avatar, sender name, time and report button
            var headerRow = new HorizontalStackLayout { Spacing = 8, Margin = new Thickness(0, 0, 0, 4) };

            // FindAncestorBindingContext with level 1 stops at the first ancestor whose binding
            // context is a ClanViewModel, so the command lives on the page-level model while the
            // parameter still comes from the message.
            var viewPlayerSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ClanViewModel), 1);
            var avatarTap = new TapGestureRecognizer();
            avatarTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewPlayerCommand", source: viewPlayerSource));
            // Only the sender id is passed to the view-player command, not the whole message.
            avatarTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("SenderId"));
            // The tap is attached to the whole header row, so tapping the name or time also fires
            // it, not just the avatar.
            headerRow.GestureRecognizers.Add(avatarTap);

            // The alpha byte 0x33 (51 of 255, about 20%) lets the background show through; a 32x32
            // box with corner radius 16 renders as a circle.
            var avatarBorder = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(16) },
                BackgroundColor = Color.FromArgb("#33D4A444"),
                StrokeThickness = 0,
                WidthRequest = 32,
                HeightRequest = 32
            };
            var avatarEmoji = new Label
            {
                Text = "⚔",
                FontSize = 14,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            avatarBorder.Content = avatarEmoji;
            headerRow.Children.Add(avatarBorder);

            var nameLabel = new Label();
            nameLabel.SetBinding(Label.TextProperty, new Binding("SenderName"));
            nameLabel.FontSize = 13;
            nameLabel.FontAttributes = FontAttributes.Bold;
            // SetValue stores the resource value found now, so a later change to the resource
            // dictionary does not recolor rows already built.
            nameLabel.SetValue(Label.TextColorProperty, FindResource("GoldBright"));
            nameLabel.FontFamily = "VazirmatnBold";
            nameLabel.VerticalOptions = LayoutOptions.Center;
            headerRow.Children.Add(nameLabel);

            var timeLabel = new Label();
            timeLabel.SetBinding(Label.TextProperty, new Binding("PersianTimestampText"));
            timeLabel.FontSize = 10;
            timeLabel.SetValue(Label.TextColorProperty, FindResource("MutedText"));
            timeLabel.FontFamily = "Vazirmatn";
            timeLabel.VerticalOptions = LayoutOptions.End;
            headerRow.Children.Add(timeLabel);

            var exclamationBorder = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(4) },
                BackgroundColor = Colors.Transparent,
                StrokeThickness = 0,
                Padding = new Thickness(8, 0),
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10, 0, 0, 0)
            };
            // Every command binding builds its own RelativeBindingSource with the same ancestor
            // search, so each control resolves its command on its own.
            var reportSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ClanViewModel), 1);
            var reportTap = new TapGestureRecognizer();
            reportTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ReportMessageCommand", source: reportSource));
            // The path "." passes the whole message object as the command parameter.
            reportTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            exclamationBorder.GestureRecognizers.Add(reportTap);

            var exclamationLabel = new Label
            {
                Text = "!",
                FontSize = 16,
                FontAttributes = FontAttributes.Bold
            };
            // FindResource throws if the key is missing, which aborts building the whole row.
            exclamationLabel.SetValue(Label.TextColorProperty, FindResource("RedAccent"));
            // The tooltip text is fixed and is not bound.
            ToolTipProperties.SetText(exclamationLabel, "گزارش محتوای نامناسب");
            exclamationBorder.Content = exclamationLabel;
            headerRow.Children.Add(exclamationBorder);
            rowStack.Children.Add(headerRow);

            // Message bubble
            var bubbleBorder = new Border
            {
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(12, 12, 12, 2) },
                BackgroundColor = Color.FromArgb("#2A2A4A"),
                StrokeThickness = 1,
                Stroke = new SolidColorBrush(Color.FromArgb("#30D4A444")),
                Padding = new Thickness(12, 10),
                HorizontalOptions = LayoutOptions.Start,
                MaximumWidthRequest = 400
            };
            // Holds the message text and both request sections; the hidden sections still sit in
            // this stack.
            var innerStack = new VerticalStackLayout { Spacing = 8 };

            var bubbleLabel = new Label();
            bubbleLabel.SetBinding(Label.TextProperty, new Binding("Content"));
            bubbleLabel.FontSize = 14;
            bubbleLabel.SetValue(Label.TextColorProperty, FindResource("Cream"));
            bubbleLabel.FontFamily = "Vazirmatn";
            bubbleLabel.LineBreakMode = LineBreakMode.WordWrap;
            innerStack.Children.Add(bubbleLabel);

            // Coin request section
            var donateInnerStack = new VerticalStackLayout { Spacing = 5, IsVisible = false };
            donateInnerStack.Triggers.Add(VisibilityTrigger(typeof(VerticalStackLayout), "Type", "CoinRequest", true));

            var statusLabel = new Label();
            // The two amounts fill the format in order, e.g. FulfilledAmount 30 and
            // RequestedAmount 100 give "30 / 100" followed by the fixed suffix; the fallback shows
            // zeros if the binding fails.
            statusLabel.SetBinding(Label.TextProperty, new MultiBinding { Bindings = { new Binding("FulfilledAmount"), new Binding("RequestedAmount") }, StringFormat = "{0} / {1} سکه اهدا شده", FallbackValue = "0 / 0 سکه اهدا شده" });
            statusLabel.FontSize = 12;
            statusLabel.TextColor = Colors.LightGreen;
            statusLabel.FontFamily = "Vazirmatn";
            donateInnerStack.Children.Add(statusLabel);

            // The grid has no row or column definitions, so both buttons share one cell and
            // overlap; their visibility triggers decide which one is seen.
            var actionGrid = new Grid();

            // Visible by default; either trigger below hides it, when the request is fulfilled or
            // when the message is the user's own.
            var donateButton = new Button
            {
                Text = "اهدا سکه",
                BackgroundColor = Color.FromArgb("#4CAF50"),
                TextColor = Colors.White,
                CornerRadius = 8,
                HeightRequest = 35
            };
            var donateSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ClanViewModel), 1);
            donateButton.SetBinding(Button.CommandProperty, new Binding("DonateCoinsCommand", source: donateSource));
            donateButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            donateButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsFulfilled", "True", false));
            donateButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsMine", "True", false));
            actionGrid.Children.Add(donateButton);

            // Hidden by default; the IsMine trigger shows it and the IsFulfilled trigger hides it,
            // both acting on IsVisible.
            var cancelButton = new Button
            {
                Text = "لغو درخواست ❌",
                BackgroundColor = Color.FromArgb("#757575"),
                TextColor = Colors.White,
                CornerRadius = 8,
                HeightRequest = 35,
                IsVisible = false
            };
            var cancelRequestSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ClanViewModel), 1);
            cancelButton.SetBinding(Button.CommandProperty, new Binding("CancelCoinRequestCommand", source: cancelRequestSource));
            cancelButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            cancelButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsMine", "True", true));
            cancelButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsFulfilled", "True", false));
            actionGrid.Children.Add(cancelButton);
            donateInnerStack.Children.Add(actionGrid);

            // Shown only by its IsFulfilled trigger; it has no command and no text binding.
            var fulfilledLabel = new Label
            {
                Text = "تکمیل شد!",
                TextColor = Colors.Gold,
                IsVisible = false,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center
            };
            fulfilledLabel.Triggers.Add(VisibilityTrigger(typeof(Label), "IsFulfilled", "True", true));
            donateInnerStack.Children.Add(fulfilledLabel);

            // This label has no visibility trigger and is shown whenever the coin section is.
            var fulfillersLabel = new Label();
            fulfillersLabel.SetBinding(Label.TextProperty, new Binding("FulfillersText"));
            fulfillersLabel.TextColor = Color.FromArgb("#AAAAAA");
            fulfillersLabel.FontSize = 11;
            fulfillersLabel.HorizontalOptions = LayoutOptions.Center;
            donateInnerStack.Children.Add(fulfillersLabel);
            innerStack.Children.Add(donateInnerStack);

            // Battle request section
            var battleInnerStack = new VerticalStackLayout { Spacing = 5, IsVisible = false };
            battleInnerStack.Triggers.Add(VisibilityTrigger(typeof(VerticalStackLayout), "Type", "BattleRequest", true));

            var battleActionGrid = new Grid();

            // Visible by default and hidden by any of three flags: already accepted, acceptance in
            // progress, or the user's own message.
            var acceptBattleButton = new Button
            {
                FontFamily = "RPGAwesome",
                Text = "قبول مبارزه \uE946\u008F",
                BackgroundColor = Color.FromArgb("#D32F2F"),
                TextColor = Colors.White,
                CornerRadius = 8,
                HeightRequest = 35
            };
            var acceptBattleSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ClanViewModel), 1);
            acceptBattleButton.SetBinding(Button.CommandProperty, new Binding("AcceptBattleGroupCommand", source: acceptBattleSource));
            acceptBattleButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            acceptBattleButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsBattleAccepted", "True", false));
            acceptBattleButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsAcceptingBattle", "True", false));
            acceptBattleButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsMine", "True", false));
            battleActionGrid.Children.Add(acceptBattleButton);

            // Hidden by default; shown by IsMine, and hidden by either of the two acceptance
            // flags.
            var cancelBattleButton = new Button
            {
                Text = "لغو درخواست مبارزه ❌",
                BackgroundColor = Color.FromArgb("#757575"),
                TextColor = Colors.White,
                CornerRadius = 8,
                HeightRequest = 35,
                IsVisible = false
            };
            var cancelBattleSource = new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(ClanViewModel), 1);
            cancelBattleButton.SetBinding(Button.CommandProperty, new Binding("CancelBattleGroupCommand", source: cancelBattleSource));
            cancelBattleButton.SetBinding(Button.CommandParameterProperty, new Binding("."));
            cancelBattleButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsMine", "True", true));
            cancelBattleButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsBattleAccepted", "True", false));
            cancelBattleButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsAcceptingBattle", "True", false));
            battleActionGrid.Children.Add(cancelBattleButton);

            // Has no command and is disabled, so it only shows progress; its trigger shows it
            // while IsAcceptingBattle is true.
            var waitingButton = new Button
            {
                Text = "در حال انتقال... ⏳",
                BackgroundColor = Color.FromArgb("#A32F2F"),
                TextColor = Colors.White,
                CornerRadius = 8,
                HeightRequest = 35,
                IsVisible = false,
                IsEnabled = false
            };
            waitingButton.Triggers.Add(VisibilityTrigger(typeof(Button), "IsAcceptingBattle", "True", true));
            battleActionGrid.Children.Add(waitingButton);
            // All three battle buttons share one grid cell, layered in the order added.
            battleInnerStack.Children.Add(battleActionGrid);

            // Shown only by its IsBattleAccepted trigger, which also hides the accept and cancel
            // buttons.
            var battleAcceptedLabel = new Label
            {
                Text = "این مبارزه قبول شده است",
                TextColor = Colors.Gray,
                IsVisible = false,
                FontAttributes = FontAttributes.Italic,
                HorizontalOptions = LayoutOptions.Center
            };
            battleAcceptedLabel.Triggers.Add(VisibilityTrigger(typeof(Label), "IsBattleAccepted", "True", true));
            battleInnerStack.Children.Add(battleAcceptedLabel);
            innerStack.Children.Add(battleInnerStack);

            bubbleBorder.Content = innerStack;
            rowStack.Children.Add(bubbleBorder);
            return rowStack;
        }

        /// <summary>
        /// Creates a trigger that sets IsVisible to isVisible while the bound property at path
        /// equals value; when the match ends, the trigger's setter stops applying and IsVisible
        /// falls back to the value set on the control.
        /// </summary>
        private static DataTrigger VisibilityTrigger(Type targetType, string path, object value, bool isVisible)
        {
            // The binding has no source, so it reads from the target's binding context, the same
            // message the other plain bindings use.
            var trigger = new DataTrigger(targetType)
            {
                Binding = new Binding(path),
                Value = value
            };
            trigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = isVisible });
            return trigger;
        }

        /// <summary>
        /// Looks up the key first in the owner page's resources, then in the application's, so a
        /// page entry with the same key wins.
        /// </summary>
        private object FindResource(string key)
        {
            // The pattern match also fails when OwnerPage is null or not a VisualElement, which
            // moves the lookup on to the application.
            if (OwnerPage is VisualElement page && page.Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // A missing key throws while the row is being built, so every key used here must exist
            // before BuildChatRow runs.
            throw new KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
