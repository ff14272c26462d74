/*
 * Builds the main menu page entirely in code. A root grid stacks a dimmed background, four content
 * rows (spacer, hero box, battle and league buttons, bottom bar), the shared top HUD, a tutorial
 * advisor overlay, a reward modal and a gem speed-up modal. Taps are wired to the page's handlers.
 * Chest slots bind to the page's Chests property and use a template loaded from the build context.
 * Each named element is kept in a field and registered in the page's name scope.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Dratador.AncientDomination.Converters;
using Dratador.AncientDomination.Views;

namespace Dratador.AncientDomination.Pages
{
    public partial class MainMenuPage : global::Microsoft.Maui.Controls.ContentPage
    {
        /// <summary>
        /// Children added later to rootGrid draw above earlier ones unless a ZIndex overrides that.
        /// TopHud is created before the menu overlay because the overlay binds its visibility to
        /// the HUD's IsMenuOpen, but the HUD is added last. At ZIndex 19 the overlay sits just
        /// under the HUD at 20, so a tap outside the open menu closes it while the HUD stays
        /// tappable.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("MainMenuPageRoot")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("MainContentGrid")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("CenterBoxBackgroundImage")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("HeroFullImage")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("EraNameLabel")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("ScoreLabel")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("StartBattleButtonBorder")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("StartBattleButton")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("StartBattleLoadingIndicator")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("ChestsContainer")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("ChestsLayout")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("VersionLabel")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("TutorialAdvisorOverlay")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("AdviserPersonImage")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("TutorialLetterContainer")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("TutorialDialogueBox")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("TutorialTitleLabel")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("TutorialLoadingIndicator")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("TutorialTextLabel")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("TutorialRewardButton")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("TutorialRewardButtonIcon")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("TutorialRewardButtonText")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("RewardModal")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("SpeedUpModalOverlay")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("SpeedUpMessageLabel")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("SpeedUpGemCostLabel")]
        [global::System.Diagnostics.CodeAnalysis.MemberNotNullAttribute("TopHud")]
        private void InitializeComponent()
        {
            var buildContext = new MainMenuBuildContext();
            buildContext.Owner = this;
            buildContext.__root = this;

            global::Microsoft.Maui.Controls.Internals.INameScope nameScope = global::Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this);
            if (nameScope == null)
                nameScope = new global::Microsoft.Maui.Controls.Internals.NameScope();
            buildContext.iNameScope = nameScope;
            global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);

            if (StyleId == null)
                StyleId = "MainMenuPageRoot";
            MainMenuPageRoot = this;

            NavigationPage.SetHasNavigationBar(this, false);
            Shell.SetNavBarIsVisible(this, false);
            FlowDirection = FlowDirection.RightToLeft;
            BackgroundColor = Color.FromArgb("#0B1118");

            var rootGrid = new Grid();
            buildContext.grid11 = rootGrid;

            rootGrid.Add(new Image
            {
                Source = ProvideImagePath("background.jpg"),
                Aspect = Aspect.AspectFill,
                Opacity = 0.85,
                InputTransparent = true
            });

            rootGrid.Add(new BoxView
            {
                InputTransparent = true,
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(0, 1),
                    GradientStops = new GradientStopCollection
                    {
                        new GradientStop { Color = Color.FromArgb("#CC0B1118"), Offset = 0f },
                        new GradientStop { Color = Color.FromArgb("#220B1118"), Offset = 0.4f },
                        new GradientStop { Color = Color.FromArgb("#220B1118"), Offset = 0.65f },
                        new GradientStop { Color = Color.FromArgb("#EE0B1118"), Offset = 1f }
                    }
                }
            });

            // Main content
            MainContentGrid = new Grid
            {
                StyleId = "MainContentGrid",
                RowDefinitions = new RowDefinitionCollection(new RowDefinition[]
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Star),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                }),
                Padding = new Thickness(10, 0, 10, 15)
            };
            buildContext.grid7 = MainContentGrid;

            var topSpacer = new BoxView
            {
                HeightRequest = 65,
                Color = Colors.Transparent
            };
            Grid.SetRow(topSpacer, 0);
            MainContentGrid.Add(topSpacer);

            var centerGrid = new Grid();
            Grid.SetRow(centerGrid, 1);

            // Empire story button
            var storyButton = new Border
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 115,
                HeightRequest = 85,
                Margin = new Thickness(5),
                Stroke = new SolidColorBrush(Color.FromArgb("#80C9973B")),
                StrokeThickness = 1.5,
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(16) },
                Opacity = 0.7,
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(0, 1),
                    GradientStops = new GradientStopCollection
                    {
                        new GradientStop { Color = Color.FromArgb("#55201000"), Offset = 0f },
                        new GradientStop { Color = Color.FromArgb("#AA100500"), Offset = 1f }
                    }
                }
            };
            var storyTap = new TapGestureRecognizer();
            storyTap.Tapped += OnEmpireStoryClicked;
            storyButton.GestureRecognizers.Add(storyTap);

            var storyStack = new VerticalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 2
            };
            storyStack.Add(new Image
            {
                Source = ProvideImagePath("icon_story.png"),
                WidthRequest = 32,
                HeightRequest = 32,
                HorizontalOptions = LayoutOptions.Center
            });
            storyStack.Add(new Label
            {
                Text = "داستان امپراتوری",
                FontSize = 11,
                TextColor = Color.FromArgb("#F5E6C8"),
                FontFamily = "Vazirmatn",
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center
            });
            storyStack.Add(new Label
            {
                Text = "بزودی",
                FontSize = 10,
                TextColor = Color.FromArgb("#FFB300"),
                FontFamily = "Vazirmatn",
                HorizontalOptions = LayoutOptions.Center
            });
            storyButton.Content = storyStack;
            centerGrid.Add(storyButton);

            // Missions button
            var missionsButton = new Border
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = 115,
                HeightRequest = 85,
                Margin = new Thickness(5),
                Stroke = new SolidColorBrush(Color.FromArgb("#80C9973B")),
                StrokeThickness = 1.5,
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(16) },
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(0, 1),
                    GradientStops = new GradientStopCollection
                    {
                        new GradientStop { Color = Color.FromArgb("#55201000"), Offset = 0f },
                        new GradientStop { Color = Color.FromArgb("#AA100500"), Offset = 1f }
                    }
                }
            };
            var missionsTap = new TapGestureRecognizer();
            missionsTap.Tapped += OnMissionsClicked;
            missionsButton.GestureRecognizers.Add(missionsTap);

            var missionsStack = new VerticalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 2
            };
            missionsStack.Add(new Image
            {
                Source = ProvideImagePath("icon_missions.png"),
                WidthRequest = 32,
                HeightRequest = 32,
                HorizontalOptions = LayoutOptions.Center
            });
            missionsStack.Add(new Label
            {
                Text = "ماموریت\u200Cها",
                FontSize = 11,
                TextColor = Color.FromArgb("#F5E6C8"),
                FontFamily = "Vazirmatn",
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center
            });
            missionsButton.Content = missionsStack;
            centerGrid.Add(missionsButton);

            // Hero / roadmap box
            var heroStack = new VerticalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                TranslationY = -15
            };

            var roadmapBorder = new Border
            {
                Stroke = new SolidColorBrush(Color.FromArgb("#C9973B")),
                StrokeThickness = 2,
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(16) },
                WidthRequest = 270,
                HeightRequest = 160,
                BackgroundColor = Colors.Transparent,
                Shadow = new Shadow
                {
                    Brush = new SolidColorBrush(Color.FromArgb("#000000")),
                    Offset = new Point(0, 6),
                    Radius = 12,
                    Opacity = 0.6f
                }
            };
            var roadmapTap = new TapGestureRecognizer();
            roadmapTap.Tapped += OnPlayerRoadmapClicked;
            roadmapBorder.GestureRecognizers.Add(roadmapTap);

            var heroGrid = new Grid();
            heroGrid.Add(new BoxView
            {
                Color = Color.FromArgb("#CC101820")
            });

            CenterBoxBackgroundImage = new Image
            {
                StyleId = "CenterBoxBackgroundImage",
                Aspect = Aspect.AspectFill,
                Opacity = 0.5
            };
            heroGrid.Add(CenterBoxBackgroundImage);

            HeroFullImage = new Image
            {
                StyleId = "HeroFullImage",
                Aspect = Aspect.AspectFit,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End,
                Shadow = new Shadow
                {
                    Brush = new SolidColorBrush(Color.FromArgb("#FFD700")),
                    Offset = new Point(0, 0),
                    Radius = 30,
                    Opacity = 0.8f
                }
            };
            heroGrid.Add(HeroFullImage);

            var eraBar = new Grid
            {
                VerticalOptions = LayoutOptions.End,
                BackgroundColor = Color.FromArgb("#B3000000"),
                Padding = new Thickness(15, 8),
                ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition[]
                {
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto)
                })
            };

            EraNameLabel = new Label
            {
                StyleId = "EraNameLabel",
                Text = "عصر هخامنشیان",
                TextColor = Color.FromArgb("#FFD700"),
                FontFamily = "Vazirmatn",
                FontSize = 14,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(EraNameLabel, 0);
            eraBar.Add(EraNameLabel);

            var scoreStack = new HorizontalStackLayout
            {
                Spacing = 5,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(scoreStack, 1);
            scoreStack.Add(new Label
            {
                Text = "🏆",
                VerticalOptions = LayoutOptions.Center,
                FontSize = 14
            });
            ScoreLabel = new Label
            {
                StyleId = "ScoreLabel",
                Text = "۲۹۰۱",
                TextColor = Color.FromArgb("#FFD700"),
                FontAttributes = FontAttributes.Bold,
                FontSize = 14,
                VerticalOptions = LayoutOptions.Center
            };
            scoreStack.Add(ScoreLabel);
            eraBar.Add(scoreStack);
            heroGrid.Add(eraBar);

            roadmapBorder.Content = heroGrid;
            heroStack.Add(roadmapBorder);
            centerGrid.Add(heroStack);
            MainContentGrid.Add(centerGrid);

            // Battle / league buttons
            var actionButtons = new HorizontalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 15,
                Margin = new Thickness(0, 35, 0, 5)
            };
            Grid.SetRow(actionButtons, 2);

            StartBattleButtonBorder = new Border
            {
                StyleId = "StartBattleButtonBorder",
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(16) },
                Stroke = new SolidColorBrush(Color.FromArgb("#C9973B")),
                StrokeThickness = 1.5,
                WidthRequest = 140,
                HeightRequest = 65,
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(0, 1),
                    GradientStops = new GradientStopCollection
                    {
                        new GradientStop { Color = Color.FromArgb("#5A1810"), Offset = 0f },
                        new GradientStop { Color = Color.FromArgb("#2C0805"), Offset = 1f }
                    }
                },
                Shadow = new Shadow
                {
                    Brush = new SolidColorBrush(Color.FromArgb("#000000")),
                    Offset = new Point(0, 4),
                    Radius = 6,
                    Opacity = 0.7f
                }
            };
            var battleTap = new TapGestureRecognizer();
            battleTap.Tapped += OnStartBattleClicked;
            StartBattleButtonBorder.GestureRecognizers.Add(battleTap);

            var battleGrid = new Grid();
            var battleStack = new VerticalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 5
            };
            battleStack.Add(new Image
            {
                Source = ProvideImagePath("icon_battle.png"),
                WidthRequest = 32,
                HeightRequest = 32,
                HorizontalOptions = LayoutOptions.Center
            });
            StartBattleButton = new Label
            {
                StyleId = "StartBattleButton",
                Text = "مبارزه آنلاین",
                TextColor = Color.FromArgb("#FFD700"),
                FontFamily = "Vazirmatn",
                FontSize = 13,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center
            };
            battleStack.Add(StartBattleButton);
            battleGrid.Add(battleStack);

            StartBattleLoadingIndicator = new ActivityIndicator
            {
                StyleId = "StartBattleLoadingIndicator",
                IsRunning = false,
                IsVisible = false,
                Color = Color.FromArgb("#FFD700"),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                ZIndex = 2
            };
            battleGrid.Add(StartBattleLoadingIndicator);
            StartBattleButtonBorder.Content = battleGrid;
            actionButtons.Add(StartBattleButtonBorder);

            var leagueButton = new Border
            {
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(16) },
                Stroke = new SolidColorBrush(Color.FromArgb("#C9973B")),
                StrokeThickness = 1.5,
                WidthRequest = 140,
                HeightRequest = 65,
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(0, 1),
                    GradientStops = new GradientStopCollection
                    {
                        new GradientStop { Color = Color.FromArgb("#102A4A"), Offset = 0f },
                        new GradientStop { Color = Color.FromArgb("#05101F"), Offset = 1f }
                    }
                },
                Shadow = new Shadow
                {
                    Brush = new SolidColorBrush(Color.FromArgb("#000000")),
                    Offset = new Point(0, 4),
                    Radius = 6,
                    Opacity = 0.7f
                }
            };
            var leagueTap = new TapGestureRecognizer();
            leagueTap.Tapped += OnEmpireLeagueClicked;
            leagueButton.GestureRecognizers.Add(leagueTap);

            var leagueGrid = new Grid();
            var leagueStack = new VerticalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 5
            };
            leagueStack.Add(new Image
            {
                Source = ProvideImagePath("icon_league.png"),
                WidthRequest = 32,
                HeightRequest = 32,
                HorizontalOptions = LayoutOptions.Center
            });
            leagueStack.Add(new Label
            {
                Text = "لیگ امپراتوری",
                TextColor = Color.FromArgb("#F5E6C8"),
                FontFamily = "Vazirmatn",
                FontSize = 13,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center
            });
            leagueGrid.Add(leagueStack);
            leagueButton.Content = leagueGrid;
            actionButtons.Add(leagueButton);
            MainContentGrid.Add(actionButtons);

            // Bottom bar: clan, chests, shop
            var bottomBar = new Grid
            {
                ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition[]
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(GridLength.Auto)
                }),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(bottomBar, 3);
            buildContext.grid6 = bottomBar;

            var clanButton = new Border
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 90,
                HeightRequest = 75,
                Stroke = new SolidColorBrush(Color.FromArgb("#80C9973B")),
                StrokeThickness = 1.5,
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(14) },
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(0, 1),
                    GradientStops = new GradientStopCollection
                    {
                        new GradientStop { Color = Color.FromArgb("#EE1A0E00"), Offset = 0f },
                        new GradientStop { Color = Color.FromArgb("#EE0A0500"), Offset = 1f }
                    }
                },
                Shadow = new Shadow
                {
                    Brush = new SolidColorBrush(Color.FromArgb("#000000")),
                    Offset = new Point(0, 4),
                    Radius = 6,
                    Opacity = 0.5f
                }
            };
            Grid.SetColumn(clanButton, 0);
            var clanTap = new TapGestureRecognizer();
            clanTap.Tapped += OnClanClicked;
            clanButton.GestureRecognizers.Add(clanTap);

            var clanStack = new VerticalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 2
            };
            clanStack.Add(new Image
            {
                Source = ProvideImagePath("icon_clan.png"),
                HeightRequest = 26,
                Aspect = Aspect.AspectFit
            });
            clanStack.Add(new Label
            {
                Text = "اتحاد",
                FontSize = 11,
                TextColor = Color.FromArgb("#F5E6C8"),
                FontFamily = "Vazirmatn",
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center
            });
            clanButton.Content = clanStack;
            bottomBar.Add(clanButton);

            ChestsContainer = new Grid
            {
                StyleId = "ChestsContainer",
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 0, 0, 5),
                ZIndex = 10
            };
            Grid.SetColumn(ChestsContainer, 1);
            buildContext.grid5 = ChestsContainer;

            ChestsLayout = new HorizontalStackLayout
            {
                StyleId = "ChestsLayout",
                Spacing = 8,
                HorizontalOptions = LayoutOptions.Center
            };
            buildContext.horizontalStackLayout2 = ChestsLayout;
            ChestsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Chests", source: this));

            var chestTemplate = new DataTemplate();
            buildContext.dataTemplate = chestTemplate;
            chestTemplate.LoadTemplate = new global::System.Func<object>(buildContext.LoadChestTemplate);
            BindableLayout.SetItemTemplate(ChestsLayout, chestTemplate);

            ChestsContainer.Add(ChestsLayout);
            bottomBar.Add(ChestsContainer);

            var shopButton = new Border
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 90,
                HeightRequest = 75,
                Stroke = new SolidColorBrush(Color.FromArgb("#80C9973B")),
                StrokeThickness = 1.5,
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(14) },
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(0, 1),
                    GradientStops = new GradientStopCollection
                    {
                        new GradientStop { Color = Color.FromArgb("#EE1A0E00"), Offset = 0f },
                        new GradientStop { Color = Color.FromArgb("#EE0A0500"), Offset = 1f }
                    }
                },
                Shadow = new Shadow
                {
                    Brush = new SolidColorBrush(Color.FromArgb("#000000")),
                    Offset = new Point(0, 4),
                    Radius = 6,
                    Opacity = 0.5f
                }
            };
            Grid.SetColumn(shopButton, 2);
            var shopTap = new TapGestureRecognizer();
            shopTap.Tapped += OnGameShopClicked;
            shopButton.GestureRecognizers.Add(shopTap);

            var shopStack = new VerticalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 2
            };
            shopStack.Add(new Image
            {
                Source = ProvideImagePath("icon_shop.png"),
                HeightRequest = 26,
                Aspect = Aspect.AspectFit
            });
            shopStack.Add(new Label
            {
                Text = "فروشگاه",
                FontSize = 11,
                TextColor = Color.FromArgb("#F5E6C8"),
                FontFamily = "Vazirmatn",
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center
            });
            shopButton.Content = shopStack;
            bottomBar.Add(shopButton);

            MainContentGrid.Add(bottomBar);
            rootGrid.Add(MainContentGrid);

            TopHud = new SharedHudView
            {
                StyleId = "TopHud"
            };

            // Overlay that closes the hamburger menu
            var menuOverlay = new BoxView
            {
                BackgroundColor = Colors.Transparent,
                ZIndex = 19,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };
            menuOverlay.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsMenuOpen", source: TopHud));
            var menuOverlayTap = new TapGestureRecognizer();
            menuOverlayTap.Tapped += OnMenuOverlayClicked;
            menuOverlay.GestureRecognizers.Add(menuOverlayTap);
            rootGrid.Add(menuOverlay);

            VersionLabel = new Label
            {
                StyleId = "VersionLabel",
                Text = "v1.0.0",
                TextColor = Color.FromArgb("#44F5E6C8"),
                FontSize = 9,
                FontFamily = "Vazirmatn",
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(8, 0, 0, 8),
                InputTransparent = true,
                ZIndex = 10
            };
            rootGrid.Add(VersionLabel);

            // Tutorial advisor
            TutorialAdvisorOverlay = new Grid
            {
                StyleId = "TutorialAdvisorOverlay",
                IsVisible = false,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0),
                ZIndex = 15,
                FlowDirection = FlowDirection.LeftToRight
            };

            AdviserPersonImage = new Image
            {
                StyleId = "AdviserPersonImage",
                Source = ProvideImagePath("adviser_person.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.End,
                WidthRequest = 110,
                Shadow = new Shadow
                {
                    Brush = new SolidColorBrush(Color.FromArgb("#FFD700")),
                    Offset = new Point(0, 0),
                    Radius = 15,
                    Opacity = 0.8f
                }
            };
            var advisorTap = new TapGestureRecognizer();
            advisorTap.Tapped += OnTutorialAdvisorTapped;
            AdviserPersonImage.GestureRecognizers.Add(advisorTap);
            TutorialAdvisorOverlay.Add(AdviserPersonImage);

            TutorialLetterContainer = new Grid
            {
                StyleId = "TutorialLetterContainer",
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(90, 0, 0, 0)
            };

            TutorialLetterContainer.Add(new Image
            {
                Source = ProvideImagePath("adviser_letter.png"),
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            });

            var closeButton = new Border
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 0, 0, 0),
                TranslationX = 8,
                TranslationY = -8,
                Stroke = new SolidColorBrush(Color.FromArgb("#50FFFFFF")),
                StrokeThickness = 1,
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(16) },
                BackgroundColor = Color.FromArgb("#55000000"),
                WidthRequest = 32,
                HeightRequest = 32,
                Padding = new Thickness(0),
                ZIndex = 10
            };
            var closeTap = new TapGestureRecognizer();
            closeTap.Tapped += OnTutorialAdvisorCloseTapped;
            closeButton.GestureRecognizers.Add(closeTap);
            closeButton.Content = new Label
            {
                Text = "✕",
                TextColor = Color.FromArgb("#CCFFFFFF"),
                FontSize = 16,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            TutorialLetterContainer.Add(closeButton);

            var dialogueScroll = new ScrollView
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                Margin = new Thickness(13, 43, 16, 37),
                VerticalScrollBarVisibility = ScrollBarVisibility.Never
            };

            TutorialDialogueBox = new VerticalStackLayout
            {
                StyleId = "TutorialDialogueBox",
                IsVisible = true,
                Spacing = 4,
                FlowDirection = FlowDirection.RightToLeft
            };

            TutorialTitleLabel = new Label
            {
                StyleId = "TutorialTitleLabel",
                Text = "در حال بارگذاری...",
                TextColor = Color.FromArgb("#2C1A0A"),
                FontFamily = "Vazirmatn",
                FontAttributes = FontAttributes.Bold,
                FontSize = 13
            };
            TutorialDialogueBox.Add(TutorialTitleLabel);

            TutorialLoadingIndicator = new ActivityIndicator
            {
                StyleId = "TutorialLoadingIndicator",
                IsRunning = true,
                Color = Color.FromArgb("#5A1810"),
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 10, 0, 0),
                IsVisible = false
            };
            TutorialDialogueBox.Add(TutorialLoadingIndicator);

            TutorialTextLabel = new Label
            {
                StyleId = "TutorialTextLabel",
                Text = "",
                TextColor = Color.FromArgb("#3D2B1A"),
                FontFamily = "Vazirmatn",
                FontSize = 11,
                LineBreakMode = LineBreakMode.WordWrap
            };
            TutorialDialogueBox.Add(TutorialTextLabel);

            TutorialRewardButton = new Border
            {
                StyleId = "TutorialRewardButton",
                IsVisible = true,
                Stroke = new SolidColorBrush(Color.FromArgb("#C9973B")),
                StrokeThickness = 1.5,
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(10) },
                WidthRequest = 130,
                HeightRequest = 34,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 6, 0, 0),
                Padding = new Thickness(0),
                Background = new LinearGradientBrush
                {
                    StartPoint = new Point(0, 0),
                    EndPoint = new Point(0, 1),
                    GradientStops = new GradientStopCollection
                    {
                        new GradientStop { Color = Color.FromArgb("#5A1810"), Offset = 0f },
                        new GradientStop { Color = Color.FromArgb("#2C0805"), Offset = 1f }
                    }
                },
                Shadow = new Shadow
                {
                    Brush = new SolidColorBrush(Color.FromArgb("#000000")),
                    Offset = new Point(0, 2),
                    Radius = 4,
                    Opacity = 0.5f
                }
            };
            var rewardTap = new TapGestureRecognizer();
            rewardTap.Tapped += OnTutorialRewardClicked;
            TutorialRewardButton.GestureRecognizers.Add(rewardTap);

            var rewardStack = new HorizontalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 5
            };
            TutorialRewardButtonIcon = new Label
            {
                StyleId = "TutorialRewardButtonIcon",
                Text = "▶",
                TextColor = Color.FromArgb("#FFD700"),
                FontSize = 11,
                VerticalOptions = LayoutOptions.Center
            };
            rewardStack.Add(TutorialRewardButtonIcon);
            TutorialRewardButtonText = new Label
            {
                StyleId = "TutorialRewardButtonText",
                Text = "دریافت جایزه",
                TextColor = Color.FromArgb("#FFD700"),
                FontFamily = "Vazirmatn",
                FontAttributes = FontAttributes.Bold,
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center
            };
            rewardStack.Add(TutorialRewardButtonText);
            TutorialRewardButton.Content = rewardStack;
            TutorialDialogueBox.Add(TutorialRewardButton);

            dialogueScroll.Content = TutorialDialogueBox;
            TutorialLetterContainer.Add(dialogueScroll);
            TutorialAdvisorOverlay.Add(TutorialLetterContainer);
            rootGrid.Add(TutorialAdvisorOverlay);

            RewardModal = new RewardModalView
            {
                StyleId = "RewardModal"
            };
            rootGrid.Add(RewardModal);

            // Instant unlock (speed up) modal
            SpeedUpModalOverlay = new Grid
            {
                StyleId = "SpeedUpModalOverlay",
                IsVisible = false,
                ZIndex = 35,
                BackgroundColor = Color.FromArgb("#E6000000")
            };

            var speedUpCard = new Border
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 300,
                BackgroundColor = Color.FromArgb("#1E222A"),
                Stroke = new SolidColorBrush(Color.FromArgb("#C9973B")),
                StrokeThickness = 1.5,
                Padding = new Thickness(20),
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(12) }
            };

            var speedUpStack = new VerticalStackLayout
            {
                Spacing = 15,
                HorizontalOptions = LayoutOptions.Center
            };
            speedUpStack.Add(new Label
            {
                Text = "باز کردن فوری",
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.FromArgb("#F5E6C8"),
                HorizontalOptions = LayoutOptions.Center
            });

            SpeedUpMessageLabel = new Label
            {
                StyleId = "SpeedUpMessageLabel",
                Text = "با پرداخت الماس صندوق را همین الان باز کنید!",
                TextColor = Color.FromArgb("#B0A08A"),
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.WordWrap
            };
            speedUpStack.Add(SpeedUpMessageLabel);

            var gemCostBorder = new Border
            {
                HorizontalOptions = LayoutOptions.Center,
                BackgroundColor = Color.FromArgb("#2A2F3A"),
                Padding = new Thickness(15, 8),
                Margin = new Thickness(0, 5),
                StrokeThickness = 0,
                StrokeShape = new global::Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(8) }
            };
            var gemCostStack = new HorizontalStackLayout
            {
                Spacing = 5
            };
            SpeedUpGemCostLabel = new Label
            {
                StyleId = "SpeedUpGemCostLabel",
                Text = "0",
                TextColor = Color.FromArgb("#FFD700"),
                FontSize = 20,
                FontAttributes = FontAttributes.Bold,
                VerticalOptions = LayoutOptions.Center
            };
            gemCostStack.Add(SpeedUpGemCostLabel);
            gemCostStack.Add(new Label
            {
                Text = "💎",
                FontSize = 16,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 0, 2)
            });
            gemCostBorder.Content = gemCostStack;
            speedUpStack.Add(gemCostBorder);

            var speedUpButtons = new HorizontalStackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Spacing = 15,
                Margin = new Thickness(0, 10, 0, 0)
            };
            var cancelButton = new Button
            {
                Text = "انصراف",
                BackgroundColor = Color.FromArgb("#B32C3E50"),
                TextColor = Color.FromArgb("#FF8A80"),
                CornerRadius = 8,
                WidthRequest = 100,
                HeightRequest = 40
            };
            cancelButton.Clicked += OnSpeedUpCancelClicked;
            speedUpButtons.Add(cancelButton);

            var confirmButton = new Button
            {
                Text = "تایید",
                BackgroundColor = Color.FromArgb("#C9973B"),
                TextColor = Color.FromArgb("#111111"),
                CornerRadius = 8,
                WidthRequest = 100,
                HeightRequest = 40,
                FontAttributes = FontAttributes.Bold
            };
            confirmButton.Clicked += OnSpeedUpConfirmClicked;
            speedUpButtons.Add(confirmButton);
            speedUpStack.Add(speedUpButtons);

            speedUpCard.Content = speedUpStack;
            SpeedUpModalOverlay.Add(speedUpCard);
            rootGrid.Add(SpeedUpModalOverlay);

            // Top HUD
            TopHud.VerticalOptions = LayoutOptions.Start;
            TopHud.HorizontalOptions = LayoutOptions.Fill;
            TopHud.Margin = new Thickness(0, 10, 0, 0);
            TopHud.ZIndex = 20;
            TopHud.SetValue(SharedHudView.ShowHamburgerIconProperty, true);
            rootGrid.Add(TopHud);

            nameScope.RegisterName("MainMenuPageRoot", this);
            nameScope.RegisterName("MainContentGrid", MainContentGrid);
            nameScope.RegisterName("CenterBoxBackgroundImage", CenterBoxBackgroundImage);
            nameScope.RegisterName("HeroFullImage", HeroFullImage);
            nameScope.RegisterName("EraNameLabel", EraNameLabel);
            nameScope.RegisterName("ScoreLabel", ScoreLabel);
            nameScope.RegisterName("StartBattleButtonBorder", StartBattleButtonBorder);
            nameScope.RegisterName("StartBattleButton", StartBattleButton);
            nameScope.RegisterName("StartBattleLoadingIndicator", StartBattleLoadingIndicator);
            nameScope.RegisterName("ChestsContainer", ChestsContainer);
            nameScope.RegisterName("ChestsLayout", ChestsLayout);
            nameScope.RegisterName("VersionLabel", VersionLabel);
            nameScope.RegisterName("TutorialAdvisorOverlay", TutorialAdvisorOverlay);
            nameScope.RegisterName("AdviserPersonImage", AdviserPersonImage);
            nameScope.RegisterName("TutorialLetterContainer", TutorialLetterContainer);
            nameScope.RegisterName("TutorialDialogueBox", TutorialDialogueBox);
            nameScope.RegisterName("TutorialTitleLabel", TutorialTitleLabel);
            nameScope.RegisterName("TutorialLoadingIndicator", TutorialLoadingIndicator);
            nameScope.RegisterName("TutorialTextLabel", TutorialTextLabel);
            nameScope.RegisterName("TutorialRewardButton", TutorialRewardButton);
            nameScope.RegisterName("TutorialRewardButtonIcon", TutorialRewardButtonIcon);
            nameScope.RegisterName("TutorialRewardButtonText", TutorialRewardButtonText);
            nameScope.RegisterName("RewardModal", RewardModal);
            nameScope.RegisterName("SpeedUpModalOverlay", SpeedUpModalOverlay);
            nameScope.RegisterName("SpeedUpMessageLabel", SpeedUpMessageLabel);
            nameScope.RegisterName("SpeedUpGemCostLabel", SpeedUpGemCostLabel);
            nameScope.RegisterName("TopHud", TopHud);

            Content = rootGrid;
        }

        /// <summary>
        /// Turns a file name into an ImageSource the way a XAML markup extension would.
        /// </summary>
        private ImageSource ProvideImagePath(string path)
        {
            var extension = new ImagePathExtension { Path = path };
            // The service provider is built around this page, so the extension resolves relative
            // to it.
            return ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<ImageSource>)extension)
                .ProvideValue(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider(this));
        }
    }
}
