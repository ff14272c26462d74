/*
 * Holds what the main menu needs while it builds chest slots, and turns each slot into a
 * fixed-size cell with two overlapping cards. The filled card shows the chest's name, image and
 * status, and its status turns green once the chest is ready; the dashed empty card shows only the
 * status text. All bindings here have no explicit source, so they follow whatever ChestViewModel
 * the slot is given. Both cards send their taps back to the page held in Owner.
 */
using Microsoft.Maui.Controls.Internals;

namespace Dratador.AncientDomination.Pages;

public partial class MainMenuPage
{
    // What MainPage.xaml.cs's InitializeComponent hands to the chest-slot template.
    private sealed class MainMenuBuildContext
    {
        /// <summary>
        /// Owner must be set before LoadChestTemplate runs: both tap handlers are read from it, and
        /// a null Owner makes building the slot throw.
        /// </summary>
        public MainMenuPage Owner;
        public MainMenuPage __root;
        public INameScope iNameScope;
        public Grid grid5, grid6, grid7, grid11;
        public HorizontalStackLayout horizontalStackLayout2;
        public DataTemplate dataTemplate;

        /// <summary>
        /// One chest slot of ChestsLayout, bound to its ChestViewModel. A slot with a chest shows
        /// its name, image and status and goes to OnChestClicked, whose tap carries the view model
        /// as CommandParameter; an empty slot goes to OnEmptyChestClicked.
        /// </summary>
        public object LoadChestTemplate()
        {
            // Both cards go into this single-cell grid and overlap. Which one shows depends on the
            // view model keeping HasChest and IsEmpty opposite, because nothing here enforces
            // that.
            var slot = new Grid
            {
                WidthRequest = 80,
                HeightRequest = 75
            };

            var chestBorder = new Border
            {
                Stroke = new SolidColorBrush(Color.FromArgb("#C9973B")),
                StrokeThickness = 1.5,
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(14) },
                BackgroundColor = Color.FromArgb("#EE1A0E00"),
                Padding = new Thickness(4, 2)
            };
            chestBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ChestViewModel.HasChest)));
            var chestTap = new TapGestureRecognizer();
            // The "." path binds the whole context, so the parameter is the ChestViewModel itself
            // and stays in step if the slot's context changes.
            chestTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            chestTap.Tapped += Owner.OnChestClicked;
            chestBorder.GestureRecognizers.Add(chestTap);

            // The image row is Star, so it gets whatever height the two Auto label rows leave in
            // the 75-high slot.
            var chestGrid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection(new RowDefinition[]
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(GridLength.Auto)
                })
            };
            // TailTruncation keeps a long name on one line, cut off with an ellipsis, within the
            // 80-wide slot.
            var nameLabel = new Label
            {
                FontSize = 9,
                TextColor = Color.FromArgb("#F5E6C8"),
                FontFamily = "Vazirmatn",
                HorizontalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(ChestViewModel.ChestName)));
            chestGrid.Add(nameLabel, 0, 0);

            var chestImage = new Image { Aspect = Aspect.AspectFit };
            chestImage.SetBinding(Image.SourceProperty, new Binding(nameof(ChestViewModel.ImageUrl)));
            chestGrid.Add(chestImage, 0, 1);

            var statusLabel = new Label
            {
                FontSize = 10,
                TextColor = Color.FromArgb("#FFD700"),
                FontFamily = "Vazirmatn",
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center
            };
            statusLabel.SetBinding(Label.TextProperty, new Binding(nameof(ChestViewModel.StatusText)));
            // While IsReadyToOpen is true, the status text turns green; when it goes false, the
            // trigger's setter is undone and the gold colour comes back.
            var readyTrigger = new DataTrigger(typeof(Label)) { Binding = new Binding(nameof(ChestViewModel.IsReadyToOpen)), Value = true };
            readyTrigger.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromArgb("#7CFC00") });
            statusLabel.Triggers.Add(readyTrigger);
            chestGrid.Add(statusLabel, 0, 2);
            chestBorder.Content = chestGrid;
            // The filled card is added first, so the empty card, added later, draws above it
            // whenever both are visible.
            slot.Add(chestBorder);

            var emptyBorder = new Border
            {
                Stroke = new SolidColorBrush(Color.FromArgb("#50C9973B")),
                StrokeThickness = 1,
                StrokeDashArray = new DoubleCollection { 4, 3 },
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(14) },
                BackgroundColor = Color.FromArgb("#88000000")
            };
            emptyBorder.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(ChestViewModel.IsEmpty)));
            // No CommandParameter is set on this recognizer, so OnEmptyChestClicked receives no
            // view model through the tap's parameter.
            var emptyTap = new TapGestureRecognizer();
            emptyTap.Tapped += Owner.OnEmptyChestClicked;
            emptyBorder.GestureRecognizers.Add(emptyTap);
            var emptyLabel = new Label
            {
                FontSize = 11,
                TextColor = Color.FromArgb("#88F5E6C8"),
                FontFamily = "Vazirmatn",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // The empty card reuses StatusText, so the view model's single status property also
            // supplies the empty slot's text.
            emptyLabel.SetBinding(Label.TextProperty, new Binding(nameof(ChestViewModel.StatusText)));
            emptyBorder.Content = emptyLabel;
            slot.Add(emptyBorder);

            // Each call builds a new tree, so every slot gets its own controls and gesture
            // recognizers.
            return slot;
        }
    }
}
