using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using System;
using Dratador.AncientDomination.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;
using Dratador.AncientDomination.Views;
using Microsoft.Maui.Graphics;
#nullable disable
namespace Dratador.AncientDomination.Pages;

public partial class HeroSelectionPage : global::Microsoft.Maui.Controls.ContentPage
{

[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("PageBackgroundImage")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("TopHud")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("FactionNameLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("HeroNameLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("HeroLevelLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("HeroTraitLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("TokensContainer")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("TokensProgressBar")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("HeroTokensLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeContainer")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeButton")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UnlockRightPanelContainer")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UnlockHeroStatusLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("AttackProgressBar")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("AttackValueLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("DefenseProgressBar")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("DefenseValueLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("MagicProgressBar")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("MagicValueLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("TotalProgressBar")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("TotalValueLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("LargeHeroImage")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("SelectHeroButton")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("HeroesListGrid")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("RulesModal")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("StoryModal")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("ModalHeroStoryTitle")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("ModalHeroLoreLabel")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeModal")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeModalHeroImage")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeFlashEffect")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeModalUpgradedText")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeModalLevelText")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeModalAttackBar")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeModalAttackValue")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeModalDefenseBar")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeModalDefenseValue")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeModalMagicBar")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("UpgradeModalMagicValue")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("ConfirmUpgradeButton")]
[global::System.Diagnostics.CodeAnalysis.MemberNotNull("ConfirmUpgradeLoading")]
private void InitializeComponent()
{
    var converter = new ImagePathExtension();
    var rootGrid = new Microsoft.Maui.Controls.Grid();
    var pageBackgroundImage = new Microsoft.Maui.Controls.Image();
    var brushBox = new Microsoft.Maui.Controls.BoxView();
    var mainGrid = new Microsoft.Maui.Controls.Grid();
    var row0 = new RowDefinition();
    var row1 = new RowDefinition();
    var topHud = new Dratador.AncientDomination.Views.SharedHudView();
    var contentGrid = new Microsoft.Maui.Controls.Grid();
    var parentBorder = new Microsoft.Maui.Controls.Border();
    var shadow = new Microsoft.Maui.Controls.Shadow();
    var infoScrollView = new Microsoft.Maui.Controls.ScrollView();
    var verticalStackLayout = new Microsoft.Maui.Controls.VerticalStackLayout();
    var infoStack = new Microsoft.Maui.Controls.VerticalStackLayout();
    var factionNameLabel = new Microsoft.Maui.Controls.Label();
    var row = new Microsoft.Maui.Controls.HorizontalStackLayout();
    var heroNameLabel = new Microsoft.Maui.Controls.Label();
    var storyBadge = new Microsoft.Maui.Controls.Border();
    var tapGesture = new Microsoft.Maui.Controls.TapGestureRecognizer();
    var heroLevelLabel = new Microsoft.Maui.Controls.Label();
    var heroTraitLabel = new Microsoft.Maui.Controls.Label();
    var lineBox2 = new Microsoft.Maui.Controls.BoxView();
    var tokensContainer = new Microsoft.Maui.Controls.Grid();
    var childBorder = new Microsoft.Maui.Controls.Border();
    var shadow3 = new Microsoft.Maui.Controls.Shadow();
    var grid = new Microsoft.Maui.Controls.Grid();
    var progressBarTokens = new Microsoft.Maui.Controls.ProgressBar();
    var tokensLabel = new Microsoft.Maui.Controls.Label();
    var shadow2 = new Microsoft.Maui.Controls.Shadow();
    var upgradeContainer = new Microsoft.Maui.Controls.Grid();
    var upgradeButton = new Microsoft.Maui.Controls.Button();
    var unlockContainer = new Microsoft.Maui.Controls.Grid();
    var unlockStatusLabel = new Microsoft.Maui.Controls.Label();
    var line2 = new Microsoft.Maui.Controls.BoxView();
    var attackStack = new Microsoft.Maui.Controls.VerticalStackLayout();
    var grid4 = new Microsoft.Maui.Controls.Grid();
    var attackLabel = new Microsoft.Maui.Controls.Label();
    var formattedString = new Microsoft.Maui.Controls.FormattedString();
    var attackIcon = new Microsoft.Maui.Controls.Span();
    var attackText = new Microsoft.Maui.Controls.Span();
    var attackBar = new Microsoft.Maui.Controls.ProgressBar();
    var attackValueLabel = new Microsoft.Maui.Controls.Label();
    var grid2 = new Microsoft.Maui.Controls.Grid();
    var defenseLabel = new Microsoft.Maui.Controls.Label();
    var defenseBar = new Microsoft.Maui.Controls.ProgressBar();
    var defenseValueLabel = new Microsoft.Maui.Controls.Label();
    var grid3 = new Microsoft.Maui.Controls.Grid();
    var magicLabel = new Microsoft.Maui.Controls.Label();
    var magicBar = new Microsoft.Maui.Controls.ProgressBar();
    var magicValueLabel = new Microsoft.Maui.Controls.Label();
    var totalPowerBorder = new Microsoft.Maui.Controls.Border();
    var grid5 = new Microsoft.Maui.Controls.Grid();
    var totalPowerLabel = new Microsoft.Maui.Controls.Label();
    var totalPowerBar = new Microsoft.Maui.Controls.ProgressBar();
    var totalPowerValueLabel = new Microsoft.Maui.Controls.Label();
    var grid7 = new Microsoft.Maui.Controls.Grid();
    var heroImage = new Microsoft.Maui.Controls.Image();
    var shadow4 = new Microsoft.Maui.Controls.Shadow();
    var actionPanelGrid = new Microsoft.Maui.Controls.Grid();
    var rulesButton = new Microsoft.Maui.Controls.Border();
    var rulesTapGesture = new Microsoft.Maui.Controls.TapGestureRecognizer();
    var rulesIconLabel = new Microsoft.Maui.Controls.Label();
    var selectHeroButton = new Microsoft.Maui.Controls.Button();
    var heroesPanelBorder = new Microsoft.Maui.Controls.Border();
    var heroesPanelShadow = new Microsoft.Maui.Controls.Shadow();
    var leftContainer = new Microsoft.Maui.Controls.Grid();
    var commandersLabel = new Microsoft.Maui.Controls.Label();
    var heroesSeparator = new Microsoft.Maui.Controls.BoxView();
    var heroesScrollView = new Microsoft.Maui.Controls.ScrollView();
    var heroesListGrid = new Microsoft.Maui.Controls.Grid();
    var rulesModalOverlay = new Microsoft.Maui.Controls.Grid();
    var rulesOverlayBox = new Microsoft.Maui.Controls.BoxView();
    var rulesOverlayTap = new Microsoft.Maui.Controls.TapGestureRecognizer();
    var rulesModal = new Microsoft.Maui.Controls.Border();
    var shadow5 = new Microsoft.Maui.Controls.Shadow();
    var scrollView = new Microsoft.Maui.Controls.ScrollView();
    var vStackLayout = new Microsoft.Maui.Controls.VerticalStackLayout();
    var rulesTitleLabel = new Microsoft.Maui.Controls.Label();
    var formattedString0 = new Microsoft.Maui.Controls.FormattedString();
    var icon = new Microsoft.Maui.Controls.Span();
    var text = new Microsoft.Maui.Controls.Span();
    var lineBox = new Microsoft.Maui.Controls.BoxView();
    var titleLabel = new Microsoft.Maui.Controls.Label();
    var Label2 = new Microsoft.Maui.Controls.Label();
    var Label3 = new Microsoft.Maui.Controls.Label();
    var titleLabel2 = new Microsoft.Maui.Controls.Label();
    var formattedString3 = new Microsoft.Maui.Controls.FormattedString();
    var span1 = new Microsoft.Maui.Controls.Span();
    var span = new Microsoft.Maui.Controls.Span();
    var Label4 = new Microsoft.Maui.Controls.Label();
    var Label5 = new Microsoft.Maui.Controls.Label();
    var Label6 = new Microsoft.Maui.Controls.Label();
    var Label7 = new Microsoft.Maui.Controls.Label();
    var Label8 = new Microsoft.Maui.Controls.Label();
    var lineBox3 = new Microsoft.Maui.Controls.BoxView();
    var closeRulesButton = new Microsoft.Maui.Controls.Button();
    var storyModalOverlay = new Microsoft.Maui.Controls.Grid();
    var storyOverlayBox = new Microsoft.Maui.Controls.BoxView();
    var storyOverlayTap = new Microsoft.Maui.Controls.TapGestureRecognizer();
    var storyModal = new Microsoft.Maui.Controls.Border();
    var shadow6 = new Microsoft.Maui.Controls.Shadow();
    var scrollView2 = new Microsoft.Maui.Controls.ScrollView();
    var vStackLayout2 = new Microsoft.Maui.Controls.VerticalStackLayout();
    var modalHeroTitleLabel = new Microsoft.Maui.Controls.Label();
    var lineBox4 = new Microsoft.Maui.Controls.BoxView();
    var modalHeroLoreLabel = new Microsoft.Maui.Controls.Label();
    var lineBox5 = new Microsoft.Maui.Controls.BoxView();
    var closeStoryButton = new Microsoft.Maui.Controls.Button();
    var upgradeModal = new Microsoft.Maui.Controls.Grid();
    var upgradeModalOverlay = new Microsoft.Maui.Controls.BoxView();
    var upgradeOverlayTap = new Microsoft.Maui.Controls.TapGestureRecognizer();
    var upgradeModalBorder = new Microsoft.Maui.Controls.Border();
    var shadow7 = new Microsoft.Maui.Controls.Shadow();
    var grid8 = new Microsoft.Maui.Controls.Grid();
    var grid9 = new Microsoft.Maui.Controls.Grid();
    var upgradeModalHeroImage = new Microsoft.Maui.Controls.Image();
    var upgradeFlashEffect = new Microsoft.Maui.Controls.BoxView();
    var upgradeModalUpgradedText = new Microsoft.Maui.Controls.Label();
    var shadow8 = new Microsoft.Maui.Controls.Shadow();
    var upgradeModalPreviewStack = new Microsoft.Maui.Controls.Grid();
    var previewLabel = new Microsoft.Maui.Controls.Label();
    var boxView = new Microsoft.Maui.Controls.BoxView();
    var upgradeModalLevelText = new Microsoft.Maui.Controls.Label();
    var verticalStackLayout2 = new Microsoft.Maui.Controls.VerticalStackLayout();
    var grid13 = new Microsoft.Maui.Controls.Grid();
    var label2 = new Microsoft.Maui.Controls.Label();
    var formattedString2 = new Microsoft.Maui.Controls.FormattedString();
    var icon2 = new Microsoft.Maui.Controls.Span();
    var text2 = new Microsoft.Maui.Controls.Span();
    var upgradeModalAttackBar = new Microsoft.Maui.Controls.ProgressBar();
    var upgradeModalAttackValue = new Microsoft.Maui.Controls.Label();
    var grid11 = new Microsoft.Maui.Controls.Grid();
    var label3 = new Microsoft.Maui.Controls.Label();
    var upgradeModalDefenseBar = new Microsoft.Maui.Controls.ProgressBar();
    var upgradeModalDefenseValue = new Microsoft.Maui.Controls.Label();
    var grid12 = new Microsoft.Maui.Controls.Grid();
    var label4 = new Microsoft.Maui.Controls.Label();
    var upgradeModalMagicBar = new Microsoft.Maui.Controls.ProgressBar();
    var upgradeModalMagicValue = new Microsoft.Maui.Controls.Label();
    var grid10 = new Microsoft.Maui.Controls.Grid();
    var confirmUpgradeButton = new Microsoft.Maui.Controls.Button();
    var confirmUpgradeLoading = new Microsoft.Maui.Controls.ActivityIndicator();
    var nameScope = (global::Microsoft.Maui.Controls.Internals.INameScope)global::Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) ?? new global::Microsoft.Maui.Controls.Internals.NameScope();
    global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);
    nameScope.RegisterName("PageBackgroundImage", pageBackgroundImage);
    if (pageBackgroundImage.StyleId is null) {
        pageBackgroundImage.StyleId = "PageBackgroundImage";
    }
    nameScope.RegisterName("TopHud", topHud);
    if (topHud.StyleId is null) {
        topHud.StyleId = "TopHud";
    }
    nameScope.RegisterName("FactionNameLabel", factionNameLabel);
    if (factionNameLabel.StyleId is null) {
        factionNameLabel.StyleId = "FactionNameLabel";
    }
    nameScope.RegisterName("HeroNameLabel", heroNameLabel);
    if (heroNameLabel.StyleId is null) {
        heroNameLabel.StyleId = "HeroNameLabel";
    }
    nameScope.RegisterName("HeroLevelLabel", heroLevelLabel);
    if (heroLevelLabel.StyleId is null) {
        heroLevelLabel.StyleId = "HeroLevelLabel";
    }
    nameScope.RegisterName("HeroTraitLabel", heroTraitLabel);
    if (heroTraitLabel.StyleId is null) {
        heroTraitLabel.StyleId = "HeroTraitLabel";
    }
    nameScope.RegisterName("TokensContainer", tokensContainer);
    if (tokensContainer.StyleId is null) {
        tokensContainer.StyleId = "TokensContainer";
    }
    nameScope.RegisterName("TokensProgressBar", progressBarTokens);
    if (progressBarTokens.StyleId is null) {
        progressBarTokens.StyleId = "TokensProgressBar";
    }
    nameScope.RegisterName("HeroTokensLabel", tokensLabel);
    if (tokensLabel.StyleId is null) {
        tokensLabel.StyleId = "HeroTokensLabel";
    }
    nameScope.RegisterName("UpgradeContainer", upgradeContainer);
    if (upgradeContainer.StyleId is null) {
        upgradeContainer.StyleId = "UpgradeContainer";
    }
    nameScope.RegisterName("UpgradeButton", upgradeButton);
    if (upgradeButton.StyleId is null) {
        upgradeButton.StyleId = "UpgradeButton";
    }
    nameScope.RegisterName("UnlockRightPanelContainer", unlockContainer);
    if (unlockContainer.StyleId is null) {
        unlockContainer.StyleId = "UnlockRightPanelContainer";
    }
    nameScope.RegisterName("UnlockHeroStatusLabel", unlockStatusLabel);
    if (unlockStatusLabel.StyleId is null) {
        unlockStatusLabel.StyleId = "UnlockHeroStatusLabel";
    }
    nameScope.RegisterName("AttackProgressBar", attackBar);
    if (attackBar.StyleId is null) {
        attackBar.StyleId = "AttackProgressBar";
    }
    nameScope.RegisterName("AttackValueLabel", attackValueLabel);
    if (attackValueLabel.StyleId is null) {
        attackValueLabel.StyleId = "AttackValueLabel";
    }
    nameScope.RegisterName("DefenseProgressBar", defenseBar);
    if (defenseBar.StyleId is null) {
        defenseBar.StyleId = "DefenseProgressBar";
    }
    nameScope.RegisterName("DefenseValueLabel", defenseValueLabel);
    if (defenseValueLabel.StyleId is null) {
        defenseValueLabel.StyleId = "DefenseValueLabel";
    }
    nameScope.RegisterName("MagicProgressBar", magicBar);
    if (magicBar.StyleId is null) {
        magicBar.StyleId = "MagicProgressBar";
    }
    nameScope.RegisterName("MagicValueLabel", magicValueLabel);
    if (magicValueLabel.StyleId is null) {
        magicValueLabel.StyleId = "MagicValueLabel";
    }
    nameScope.RegisterName("TotalProgressBar", totalPowerBar);
    if (totalPowerBar.StyleId is null) {
        totalPowerBar.StyleId = "TotalProgressBar";
    }
    nameScope.RegisterName("TotalValueLabel", totalPowerValueLabel);
    if (totalPowerValueLabel.StyleId is null) {
        totalPowerValueLabel.StyleId = "TotalValueLabel";
    }
    nameScope.RegisterName("LargeHeroImage", heroImage);
    if (heroImage.StyleId is null) {
        heroImage.StyleId = "LargeHeroImage";
    }
    nameScope.RegisterName("SelectHeroButton", selectHeroButton);
    if (selectHeroButton.StyleId is null) {
        selectHeroButton.StyleId = "SelectHeroButton";
    }
    nameScope.RegisterName("HeroesListGrid", heroesListGrid);
    if (heroesListGrid.StyleId is null) {
        heroesListGrid.StyleId = "HeroesListGrid";
    }
    nameScope.RegisterName("RulesModal", rulesModalOverlay);
    if (rulesModalOverlay.StyleId is null) {
        rulesModalOverlay.StyleId = "RulesModal";
    }
    nameScope.RegisterName("StoryModal", storyModalOverlay);
    if (storyModalOverlay.StyleId is null) {
        storyModalOverlay.StyleId = "StoryModal";
    }
    nameScope.RegisterName("ModalHeroStoryTitle", modalHeroTitleLabel);
    if (modalHeroTitleLabel.StyleId is null) {
        modalHeroTitleLabel.StyleId = "ModalHeroStoryTitle";
    }
    nameScope.RegisterName("ModalHeroLoreLabel", modalHeroLoreLabel);
    if (modalHeroLoreLabel.StyleId is null) {
        modalHeroLoreLabel.StyleId = "ModalHeroLoreLabel";
    }
    nameScope.RegisterName("UpgradeModal", upgradeModal);
    if (upgradeModal.StyleId is null) {
        upgradeModal.StyleId = "UpgradeModal";
    }
    nameScope.RegisterName("UpgradeModalHeroImage", upgradeModalHeroImage);
    if (upgradeModalHeroImage.StyleId is null) {
        upgradeModalHeroImage.StyleId = "UpgradeModalHeroImage";
    }
    nameScope.RegisterName("UpgradeFlashEffect", upgradeFlashEffect);
    if (upgradeFlashEffect.StyleId is null) {
        upgradeFlashEffect.StyleId = "UpgradeFlashEffect";
    }
    nameScope.RegisterName("UpgradeModalUpgradedText", upgradeModalUpgradedText);
    if (upgradeModalUpgradedText.StyleId is null) {
        upgradeModalUpgradedText.StyleId = "UpgradeModalUpgradedText";
    }
    nameScope.RegisterName("UpgradeModalLevelText", upgradeModalLevelText);
    if (upgradeModalLevelText.StyleId is null) {
        upgradeModalLevelText.StyleId = "UpgradeModalLevelText";
    }
    nameScope.RegisterName("UpgradeModalAttackBar", upgradeModalAttackBar);
    if (upgradeModalAttackBar.StyleId is null) {
        upgradeModalAttackBar.StyleId = "UpgradeModalAttackBar";
    }
    nameScope.RegisterName("UpgradeModalAttackValue", upgradeModalAttackValue);
    if (upgradeModalAttackValue.StyleId is null) {
        upgradeModalAttackValue.StyleId = "UpgradeModalAttackValue";
    }
    nameScope.RegisterName("UpgradeModalDefenseBar", upgradeModalDefenseBar);
    if (upgradeModalDefenseBar.StyleId is null) {
        upgradeModalDefenseBar.StyleId = "UpgradeModalDefenseBar";
    }
    nameScope.RegisterName("UpgradeModalDefenseValue", upgradeModalDefenseValue);
    if (upgradeModalDefenseValue.StyleId is null) {
        upgradeModalDefenseValue.StyleId = "UpgradeModalDefenseValue";
    }
    nameScope.RegisterName("UpgradeModalMagicBar", upgradeModalMagicBar);
    if (upgradeModalMagicBar.StyleId is null) {
        upgradeModalMagicBar.StyleId = "UpgradeModalMagicBar";
    }
    nameScope.RegisterName("UpgradeModalMagicValue", upgradeModalMagicValue);
    if (upgradeModalMagicValue.StyleId is null) {
        upgradeModalMagicValue.StyleId = "UpgradeModalMagicValue";
    }
    nameScope.RegisterName("ConfirmUpgradeButton", confirmUpgradeButton);
    if (confirmUpgradeButton.StyleId is null) {
        confirmUpgradeButton.StyleId = "ConfirmUpgradeButton";
    }
    nameScope.RegisterName("ConfirmUpgradeLoading", confirmUpgradeLoading);
    if (confirmUpgradeLoading.StyleId is null) {
        confirmUpgradeLoading.StyleId = "ConfirmUpgradeLoading";
    }
    PageBackgroundImage = pageBackgroundImage;
    TopHud = topHud;
    FactionNameLabel = factionNameLabel;
    HeroNameLabel = heroNameLabel;
    HeroLevelLabel = heroLevelLabel;
    HeroTraitLabel = heroTraitLabel;
    TokensContainer = tokensContainer;
    TokensProgressBar = progressBarTokens;
    HeroTokensLabel = tokensLabel;
    UpgradeContainer = upgradeContainer;
    UpgradeButton = upgradeButton;
    UnlockRightPanelContainer = unlockContainer;
    UnlockHeroStatusLabel = unlockStatusLabel;
    AttackProgressBar = attackBar;
    AttackValueLabel = attackValueLabel;
    DefenseProgressBar = defenseBar;
    DefenseValueLabel = defenseValueLabel;
    MagicProgressBar = magicBar;
    MagicValueLabel = magicValueLabel;
    TotalProgressBar = totalPowerBar;
    TotalValueLabel = totalPowerValueLabel;
    LargeHeroImage = heroImage;
    SelectHeroButton = selectHeroButton;
    HeroesListGrid = heroesListGrid;
    RulesModal = rulesModalOverlay;
    StoryModal = storyModalOverlay;
    ModalHeroStoryTitle = modalHeroTitleLabel;
    ModalHeroLoreLabel = modalHeroLoreLabel;
    UpgradeModal = upgradeModal;
    UpgradeModalHeroImage = upgradeModalHeroImage;
    UpgradeFlashEffect = upgradeFlashEffect;
    UpgradeModalUpgradedText = upgradeModalUpgradedText;
    UpgradeModalLevelText = upgradeModalLevelText;
    UpgradeModalAttackBar = upgradeModalAttackBar;
    UpgradeModalAttackValue = upgradeModalAttackValue;
    UpgradeModalDefenseBar = upgradeModalDefenseBar;
    UpgradeModalDefenseValue = upgradeModalDefenseValue;
    UpgradeModalMagicBar = upgradeModalMagicBar;
    UpgradeModalMagicValue = upgradeModalMagicValue;
    ConfirmUpgradeButton = confirmUpgradeButton;
    ConfirmUpgradeLoading = confirmUpgradeLoading;
    SetValue(Microsoft.Maui.Controls.NavigationPage.HasNavigationBarProperty, false);
    SetValue(Microsoft.Maui.Controls.Shell.NavBarIsVisibleProperty, false);
    SetValue(Microsoft.Maui.Controls.VisualElement.FlowDirectionProperty, Microsoft.Maui.FlowDirection.RightToLeft);
    converter.Path = "hero_bg.png";
    var serviceProvider = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider(this);
    var valueTargetProvider = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(new object[] { pageBackgroundImage, rootGrid, this, }, global::Microsoft.Maui.Controls.Image.SourceProperty, new global::Microsoft.Maui.Controls.Internals.INameScope[] { nameScope }, this);
    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IReferenceProvider), valueTargetProvider);
    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IProvideValueTarget), valueTargetProvider);
    var nsResolver = new global::Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
    nsResolver.Add("__f__", "http://schemas.microsoft.com/dotnet/2021/maui");
    nsResolver.Add("__g__", "http://schemas.microsoft.com/dotnet/maui/global");
    nsResolver.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
    nsResolver.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
    nsResolver.Add("views", "clr-namespace:Dratador.AncientDomination.Views");
    nsResolver.Add("conv", "clr-namespace:Dratador.AncientDomination.Converters");
    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXamlTypeResolver), new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(nsResolver, typeof(HeroSelectionPage).Assembly));
    serviceProvider.Add(typeof(global::Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new global::Microsoft.Maui.Controls.Xaml.XmlLineInfo(9, 45)));
    var connectedValue1 = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension<global::Microsoft.Maui.Controls.ImageSource>)converter).ProvideValue(serviceProvider);
    pageBackgroundImage.SetValue(global::Microsoft.Maui.Controls.Image.SourceProperty, connectedValue1);
    pageBackgroundImage.SetValue(global::Microsoft.Maui.Controls.Image.AspectProperty, global::Microsoft.Maui.Aspect.AspectFill);
    pageBackgroundImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.OpacityProperty, 0.7);
    rootGrid.Children.Add(pageBackgroundImage);
    brushBox.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0.019607844f, 0.03137255f, 0.0627451f, 0.6f));
    rootGrid.Children.Add(brushBox);
    mainGrid.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0));
    row0.SetValue(global::Microsoft.Maui.Controls.RowDefinition.HeightProperty, global::Microsoft.Maui.GridLength.Auto);
    var connector2 = (Microsoft.Maui.Controls.RowDefinitionCollection)mainGrid.GetValue(Microsoft.Maui.Controls.Grid.RowDefinitionsProperty);
    connector2.Add(row0);
    row1.SetValue(global::Microsoft.Maui.Controls.RowDefinition.HeightProperty, global::Microsoft.Maui.GridLength.Star);
    connector2.Add(row1);
    topHud.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 0);
    topHud.SetValue(global::Microsoft.Maui.Controls.VisualElement.ZIndexProperty, 10);
    topHud.SetValue(Dratador.AncientDomination.Views.SharedHudView.ShowBackButtonProperty, true);
    mainGrid.Children.Add(topHud);
    contentGrid.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 1);
    contentGrid.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(3, Microsoft.Maui.GridUnitType.Star)), new global::Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(4.5, Microsoft.Maui.GridUnitType.Star)), new global::Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(2.5, Microsoft.Maui.GridUnitType.Star))));
    contentGrid.SetValue(global::Microsoft.Maui.Controls.Layout.PaddingProperty, new Microsoft.Maui.Thickness(10));
    contentGrid.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnSpacingProperty, 10.0);
    parentBorder.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
    parentBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter()).ConvertFromInvariantString("RoundRectangle 12") as global::Microsoft.Maui.Graphics.IShape);
    parentBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.043137256f, 0.07058824f, 0.10980392f, 0.8f));
    parentBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#66C9973B") as global::Microsoft.Maui.Controls.Brush);
    parentBorder.SetValue(global::Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 1.0);
    parentBorder.SetValue(global::Microsoft.Maui.Controls.Border.PaddingProperty, new Microsoft.Maui.Thickness(15));
    shadow.SetValue(global::Microsoft.Maui.Controls.Shadow.BrushProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#000000") as global::Microsoft.Maui.Controls.Brush);
    shadow.SetValue(global::Microsoft.Maui.Controls.Shadow.OffsetProperty, new Microsoft.Maui.Graphics.Point(0, 4));
    shadow.SetValue(global::Microsoft.Maui.Controls.Shadow.RadiusProperty, 10f);
    shadow.SetValue(global::Microsoft.Maui.Controls.Shadow.OpacityProperty, 0.6f);
    parentBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.ShadowProperty, shadow);
    infoScrollView.SetValue(global::Microsoft.Maui.Controls.ScrollView.VerticalScrollBarVisibilityProperty, global::Microsoft.Maui.ScrollBarVisibility.Never);
    verticalStackLayout.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 10.0);
    infoStack.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 2.0);
    infoStack.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    factionNameLabel.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    infoStack.Children.Add(factionNameLabel);
    row.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    row.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 8.0);
    heroNameLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 22.0);
    heroNameLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(1f, 1f, 1f, 1f));
    heroNameLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    heroNameLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    row.Children.Add(heroNameLabel);
    storyBadge.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter()).ConvertFromInvariantString("RoundRectangle 12") as global::Microsoft.Maui.Graphics.IShape);
    storyBadge.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#C9973B") as global::Microsoft.Maui.Controls.Brush);
    storyBadge.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 1.0);
    storyBadge.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 0.13333334f));
    storyBadge.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 24.0);
    storyBadge.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 24.0);
    storyBadge.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    tapGesture.Tapped += OnHeroStoryTapped;
    storyBadge.GestureRecognizers.Add(tapGesture);
    var label1 = new global::Microsoft.Maui.Controls.Label();
    label1.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "i");
    label1.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 1f));
    label1.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 14.0);
    label1.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    label1.SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, "monospace");
    label1.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    label1.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    label1.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 0, 0, 2));
    storyBadge.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, label1);
    row.Children.Add(storyBadge);
    infoStack.Children.Add(row);
    heroLevelLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 14.0);
    heroLevelLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.84313726f, 0f, 1f));
    heroLevelLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    heroLevelLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    infoStack.Children.Add(heroLevelLabel);
    heroTraitLabel.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    infoStack.Children.Add(heroTraitLabel);
    verticalStackLayout.Children.Add(infoStack);
    lineBox2.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1.0);
    lineBox2.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 0.2f));
    lineBox2.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(5, 5));
    verticalStackLayout.Children.Add(lineBox2);
    tokensContainer.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    tokensContainer.SetValue(global::Microsoft.Maui.Controls.Layout.PaddingProperty, new Microsoft.Maui.Thickness(5, 0, 5, 5));
    childBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter()).ConvertFromInvariantString("RoundRectangle 8") as global::Microsoft.Maui.Graphics.IShape);
    childBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0f, 0f, 0f, 0.4f));
    childBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#44FFD700") as global::Microsoft.Maui.Controls.Brush);
    childBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 1.0);
    childBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 24.0);
    childBorder.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 5));
    shadow3.SetValue(global::Microsoft.Maui.Controls.Shadow.BrushProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#FFD700") as global::Microsoft.Maui.Controls.Brush);
    shadow3.SetValue(global::Microsoft.Maui.Controls.Shadow.OffsetProperty, new Microsoft.Maui.Graphics.Point(0, 0));
    shadow3.SetValue(global::Microsoft.Maui.Controls.Shadow.RadiusProperty, 5f);
    shadow3.SetValue(global::Microsoft.Maui.Controls.Shadow.OpacityProperty, 0.5f);
    childBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.ShadowProperty, shadow3);
    progressBarTokens.SetValue(global::Microsoft.Maui.Controls.ProgressBar.ProgressColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.84313726f, 0f, 0.6666667f));
    progressBarTokens.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, Microsoft.Maui.Graphics.Colors.Transparent);
    progressBarTokens.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 24.0);
    progressBarTokens.SetValue(global::Microsoft.Maui.Controls.VisualElement.ScaleYProperty, 6.0);
    progressBarTokens.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid.Children.Add(progressBarTokens);
    tokensLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "0 / 10");
    tokensLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, Microsoft.Maui.Graphics.Colors.White);
    tokensLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 12.0);
    tokensLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    tokensLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    tokensLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    shadow2.SetValue(global::Microsoft.Maui.Controls.Shadow.BrushProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("Black") as global::Microsoft.Maui.Controls.Brush);
    shadow2.SetValue(global::Microsoft.Maui.Controls.Shadow.OffsetProperty, new Microsoft.Maui.Graphics.Point(1, 1));
    shadow2.SetValue(global::Microsoft.Maui.Controls.Shadow.RadiusProperty, 3f);
    shadow2.SetValue(global::Microsoft.Maui.Controls.Shadow.OpacityProperty, 1f);
    tokensLabel.SetValue(global::Microsoft.Maui.Controls.VisualElement.ShadowProperty, shadow2);
    grid.Children.Add(tokensLabel);
    childBorder.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, grid);
    tokensContainer.Children.Add(childBorder);
    verticalStackLayout.Children.Add(tokensContainer);
    upgradeContainer.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    upgradeContainer.SetValue(global::Microsoft.Maui.Controls.Layout.PaddingProperty, new Microsoft.Maui.Thickness(5, 0, 5, 10));
    upgradeButton.SetValue(global::Microsoft.Maui.Controls.Button.TextProperty, "ارتقا قهرمان");
    upgradeButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.29803923f, 0.6862745f, 0.3137255f, 1f));
    upgradeButton.SetValue(global::Microsoft.Maui.Controls.Button.TextColorProperty, Microsoft.Maui.Graphics.Colors.White);
    upgradeButton.SetValue(global::Microsoft.Maui.Controls.Button.FontSizeProperty, 12.0);
    upgradeButton.SetValue(global::Microsoft.Maui.Controls.Button.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    upgradeButton.SetValue(global::Microsoft.Maui.Controls.Button.CornerRadiusProperty, 6);
    upgradeButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 35.0);
    upgradeButton.Clicked += OnUpgradeClicked;
    upgradeContainer.Children.Add(upgradeButton);
    verticalStackLayout.Children.Add(upgradeContainer);
    unlockContainer.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    unlockContainer.SetValue(global::Microsoft.Maui.Controls.Layout.PaddingProperty, new Microsoft.Maui.Thickness(5, 0, 5, 10));
    unlockStatusLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "🔒 این قهرمان را می\u200Cتوانید از صندوق\u200Cها باز کنید");
    unlockStatusLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, Microsoft.Maui.Graphics.Colors.Gray);
    unlockStatusLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 12.0);
    unlockStatusLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    unlockStatusLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    unlockContainer.Children.Add(unlockStatusLabel);
    verticalStackLayout.Children.Add(unlockContainer);
    line2.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1.0);
    line2.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 0.2f));
    line2.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(5, 5));
    verticalStackLayout.Children.Add(line2);
    attackStack.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 8.0);
    var label8 = new global::Microsoft.Maui.Controls.Label();
    label8.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "قدرت\u200Cهای قهرمان");
    label8.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.83137256f, 0.6862745f, 0.21568628f, 1f));
    label8.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 12.0);
    label8.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    attackStack.Children.Add(label8);
    grid4.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(75, Microsoft.Maui.GridUnitType.Absolute)), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Auto)));
    grid4.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    attackLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.33333334f, 0.33333334f, 1f));
    attackLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 11.0);
    attackLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    attackIcon.SetValue(global::Microsoft.Maui.Controls.Span.TextProperty, "\ue946");
    attackIcon.SetValue(global::Microsoft.Maui.Controls.Span.FontFamilyProperty, "RPGAwesome");
    formattedString.Spans.Add(attackIcon);
    attackText.SetValue(global::Microsoft.Maui.Controls.Span.TextProperty, " تهاجمی");
    attackText.SetValue(global::Microsoft.Maui.Controls.Span.FontFamilyProperty, "Vazirmatn");
    formattedString.Spans.Add(attackText);
    attackLabel.SetValue(global::Microsoft.Maui.Controls.Label.FormattedTextProperty, formattedString);
    grid4.Children.Add(attackLabel);
    attackBar.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
    attackBar.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(5, 0));
    attackBar.SetValue(global::Microsoft.Maui.Controls.ProgressBar.ProgressColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.33333334f, 0.33333334f, 1f));
    attackBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.33333334f, 0.33333334f, 0.13333334f));
    attackBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 4.0);
    attackBar.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid4.Children.Add(attackBar);
    attackValueLabel.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
    attackValueLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 11.0);
    attackValueLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
    attackValueLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid4.Children.Add(attackValueLabel);
    attackStack.Children.Add(grid4);
    grid2.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(75, Microsoft.Maui.GridUnitType.Absolute)), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Auto)));
    grid2.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    defenseLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "🛡\uFE0F تدافعی");
    defenseLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.33333334f, 0.6666667f, 1f, 1f));
    defenseLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 11.0);
    defenseLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid2.Children.Add(defenseLabel);
    defenseBar.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
    defenseBar.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(5, 0));
    defenseBar.SetValue(global::Microsoft.Maui.Controls.ProgressBar.ProgressColorProperty, new Microsoft.Maui.Graphics.Color(0.33333334f, 0.6666667f, 1f, 1f));
    defenseBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.33333334f, 0.6666667f, 1f, 0.13333334f));
    defenseBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 4.0);
    defenseBar.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid2.Children.Add(defenseBar);
    defenseValueLabel.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
    defenseValueLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 11.0);
    defenseValueLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
    defenseValueLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid2.Children.Add(defenseValueLabel);
    attackStack.Children.Add(grid2);
    grid3.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(75, Microsoft.Maui.GridUnitType.Absolute)), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Auto)));
    grid3.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    magicLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "🎯 شانس/جادو");
    magicLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.83137256f, 0.33333334f, 1f, 1f));
    magicLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 11.0);
    magicLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid3.Children.Add(magicLabel);
    magicBar.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
    magicBar.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(5, 0));
    magicBar.SetValue(global::Microsoft.Maui.Controls.ProgressBar.ProgressColorProperty, new Microsoft.Maui.Graphics.Color(0.83137256f, 0.33333334f, 1f, 1f));
    magicBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.83137256f, 0.33333334f, 1f, 0.13333334f));
    magicBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 4.0);
    magicBar.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid3.Children.Add(magicBar);
    magicValueLabel.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
    magicValueLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 11.0);
    magicValueLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
    magicValueLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid3.Children.Add(magicValueLabel);
    attackStack.Children.Add(grid3);
    verticalStackLayout.Children.Add(attackStack);
    totalPowerBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter()).ConvertFromInvariantString("RoundRectangle 8") as global::Microsoft.Maui.Graphics.IShape);
    totalPowerBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.84313726f, 0f, 0.101960786f));
    totalPowerBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#44FFD700") as global::Microsoft.Maui.Controls.Brush);
    totalPowerBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 1.0);
    totalPowerBorder.SetValue(global::Microsoft.Maui.Controls.Border.PaddingProperty, new Microsoft.Maui.Thickness(10));
    totalPowerBorder.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 5, 0, 0));
    grid5.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Auto)));
    grid5.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    totalPowerLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "⭐ قدرت کل");
    totalPowerLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.84313726f, 0f, 1f));
    totalPowerLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 12.0);
    totalPowerLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    totalPowerLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid5.Children.Add(totalPowerLabel);
    totalPowerBar.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
    totalPowerBar.SetValue(global::Microsoft.Maui.Controls.ProgressBar.ProgressColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.84313726f, 0f, 1f));
    totalPowerBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.84313726f, 0f, 0.13333334f));
    totalPowerBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 5.0);
    totalPowerBar.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(8, 0));
    totalPowerBar.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid5.Children.Add(totalPowerBar);
    totalPowerValueLabel.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
    totalPowerValueLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.84313726f, 0f, 1f));
    totalPowerValueLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    totalPowerValueLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 12.0);
    totalPowerValueLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid5.Children.Add(totalPowerValueLabel);
    totalPowerBorder.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, grid5);
    verticalStackLayout.Children.Add(totalPowerBorder);
    infoScrollView.Content = verticalStackLayout;
    parentBorder.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, infoScrollView);
    contentGrid.Children.Add(parentBorder);
    grid7.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
    grid7.SetValue(global::Microsoft.Maui.Controls.Layout.PaddingProperty, new Microsoft.Maui.Thickness(10));
    heroImage.SetValue(global::Microsoft.Maui.Controls.Image.AspectProperty, global::Microsoft.Maui.Aspect.AspectFit);
    heroImage.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
    heroImage.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    heroImage.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 0, 0, 65));
    heroImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.AnchorYProperty, 1.0);
    heroImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.AnchorXProperty, 0.5);
    heroImage.SetValue(global::Microsoft.Maui.Controls.Image.IsAnimationPlayingProperty, true);
    shadow4.SetValue(global::Microsoft.Maui.Controls.Shadow.BrushProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#FFD700") as global::Microsoft.Maui.Controls.Brush);
    shadow4.SetValue(global::Microsoft.Maui.Controls.Shadow.OffsetProperty, new Microsoft.Maui.Graphics.Point(0, 0));
    shadow4.SetValue(global::Microsoft.Maui.Controls.Shadow.RadiusProperty, 30f);
    shadow4.SetValue(global::Microsoft.Maui.Controls.Shadow.OpacityProperty, 0.8f);
    heroImage.SetValue(global::Microsoft.Maui.Controls.VisualElement.ShadowProperty, shadow4);
    grid7.Children.Add(heroImage);
    actionPanelGrid.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
    actionPanelGrid.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 0, 0, 5));
    actionPanelGrid.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Auto)));
    rulesButton.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
    rulesButton.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter()).ConvertFromInvariantString("RoundRectangle 6") as global::Microsoft.Maui.Graphics.IShape);
    rulesButton.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#C9973B") as global::Microsoft.Maui.Controls.Brush);
    rulesButton.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 1.0);
    rulesButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 0.13333334f));
    rulesButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 40.0);
    rulesButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 40.0);
    rulesButton.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Start);
    rulesButton.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    rulesTapGesture.Tapped += OnRulesTapped;
    rulesButton.GestureRecognizers.Add(rulesTapGesture);
    rulesIconLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "i");
    rulesIconLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 1f));
    rulesIconLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 18.0);
    rulesIconLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    rulesIconLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, "monospace");
    rulesIconLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    rulesIconLabel.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    rulesButton.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, rulesIconLabel);
    actionPanelGrid.Children.Add(rulesButton);
    selectHeroButton.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
    selectHeroButton.SetValue(global::Microsoft.Maui.Controls.Button.TextProperty, "انتخاب به عنوان پیش\u200Cفرض");
    selectHeroButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.29803923f, 0.6862745f, 0.3137255f, 1f));
    selectHeroButton.SetValue(global::Microsoft.Maui.Controls.Button.TextColorProperty, Microsoft.Maui.Graphics.Colors.White);
    selectHeroButton.SetValue(global::Microsoft.Maui.Controls.Button.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    selectHeroButton.SetValue(global::Microsoft.Maui.Controls.Button.CornerRadiusProperty, 8);
    selectHeroButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 40.0);
    selectHeroButton.Clicked += OnSelectHeroDefaultClicked;
    selectHeroButton.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(10, 0));
    selectHeroButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    actionPanelGrid.Children.Add(selectHeroButton);
    var shopButton = new global::Microsoft.Maui.Controls.Border();
    shopButton.StyleId = "GameShopButton";
    shopButton.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
    shopButton.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter()).ConvertFromInvariantString("RoundRectangle 6") as global::Microsoft.Maui.Graphics.IShape);
    shopButton.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#C9973B") as global::Microsoft.Maui.Controls.Brush);
    shopButton.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 1.0);
    shopButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 0.13333334f));
    shopButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 40.0);
    shopButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 40.0);
    shopButton.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
    shopButton.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    var shopTapGesture = new global::Microsoft.Maui.Controls.TapGestureRecognizer();
    shopTapGesture.Tapped += OnGameShopClicked;
    shopButton.GestureRecognizers.Add(shopTapGesture);
    var shopIcon = new global::Microsoft.Maui.Controls.Image();
    shopIcon.SetValue(global::Microsoft.Maui.Controls.Image.SourceProperty, new ImagePathExtension { Path = "icon_shop.png" }.ProvideValue(serviceProvider));
    shopIcon.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(6));
    shopButton.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, shopIcon);
    actionPanelGrid.Children.Add(shopButton);
    grid7.Children.Add(actionPanelGrid);
    contentGrid.Children.Add(grid7);
    heroesPanelBorder.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
    heroesPanelBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter()).ConvertFromInvariantString("RoundRectangle 12") as global::Microsoft.Maui.Graphics.IShape);
    heroesPanelBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.043137256f, 0.07058824f, 0.10980392f, 0.8f));
    heroesPanelBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#44FFFFFF") as global::Microsoft.Maui.Controls.Brush);
    heroesPanelBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 1.0);
    heroesPanelBorder.SetValue(global::Microsoft.Maui.Controls.Border.PaddingProperty, new Microsoft.Maui.Thickness(12));
    heroesPanelShadow.SetValue(global::Microsoft.Maui.Controls.Shadow.BrushProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#000000") as global::Microsoft.Maui.Controls.Brush);
    heroesPanelShadow.SetValue(global::Microsoft.Maui.Controls.Shadow.OffsetProperty, new Microsoft.Maui.Graphics.Point(0, 4));
    heroesPanelShadow.SetValue(global::Microsoft.Maui.Controls.Shadow.RadiusProperty, 10f);
    heroesPanelShadow.SetValue(global::Microsoft.Maui.Controls.Shadow.OpacityProperty, 0.6f);
    heroesPanelBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.ShadowProperty, heroesPanelShadow);
    leftContainer.SetValue(global::Microsoft.Maui.Controls.Grid.RowDefinitionsProperty, new Microsoft.Maui.Controls.RowDefinitionCollection(new global::Microsoft.Maui.Controls.RowDefinition(Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.RowDefinition(Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.RowDefinition(Microsoft.Maui.GridLength.Star)));
    commandersLabel.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 0);
    commandersLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "فرماندهان");
    commandersLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.8f, 0.8f, 0.8f, 1f));
    commandersLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    commandersLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    commandersLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    leftContainer.Children.Add(commandersLabel);
    heroesSeparator.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 1);
    heroesSeparator.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1.0);
    heroesSeparator.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(1f, 1f, 1f, 0.13333334f));
    heroesSeparator.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 8, 0, 10));
    leftContainer.Children.Add(heroesSeparator);
    heroesScrollView.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 2);
    heroesScrollView.SetValue(global::Microsoft.Maui.Controls.ScrollView.VerticalScrollBarVisibilityProperty, global::Microsoft.Maui.ScrollBarVisibility.Never);
    heroesListGrid.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnSpacingProperty, 8.0);
    heroesListGrid.SetValue(global::Microsoft.Maui.Controls.Grid.RowSpacingProperty, 8.0);
    heroesScrollView.Content = heroesListGrid;
    leftContainer.Children.Add(heroesScrollView);
    heroesPanelBorder.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, leftContainer);
    contentGrid.Children.Add(heroesPanelBorder);
    mainGrid.Children.Add(contentGrid);
    rootGrid.Children.Add(mainGrid);
    rulesModalOverlay.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    rulesModalOverlay.SetValue(global::Microsoft.Maui.Controls.VisualElement.ZIndexProperty, 100);
    rulesOverlayBox.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0f, 0f, 0f, 0.8f));
    rulesOverlayTap.Tapped += CloseRulesModal_Tapped;
    rulesOverlayBox.GestureRecognizers.Add(rulesOverlayTap);
    rulesModalOverlay.Children.Add(rulesOverlayBox);
    rulesModal.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter()).ConvertFromInvariantString("RoundRectangle 16") as global::Microsoft.Maui.Graphics.IShape);
    rulesModal.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.101960786f, 0.12156863f, 0.16862746f, 1f));
    rulesModal.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#C9973B") as global::Microsoft.Maui.Controls.Brush);
    rulesModal.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 2.0);
    rulesModal.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    rulesModal.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    rulesModal.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 340.0);
    rulesModal.SetValue(global::Microsoft.Maui.Controls.Border.PaddingProperty, new Microsoft.Maui.Thickness(20));
    shadow5.SetValue(global::Microsoft.Maui.Controls.Shadow.BrushProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#000000") as global::Microsoft.Maui.Controls.Brush);
    shadow5.SetValue(global::Microsoft.Maui.Controls.Shadow.OffsetProperty, new Microsoft.Maui.Graphics.Point(0, 8));
    shadow5.SetValue(global::Microsoft.Maui.Controls.Shadow.RadiusProperty, 15f);
    shadow5.SetValue(global::Microsoft.Maui.Controls.Shadow.OpacityProperty, 0.8f);
    rulesModal.SetValue(global::Microsoft.Maui.Controls.VisualElement.ShadowProperty, shadow5);
    scrollView.SetValue(global::Microsoft.Maui.Controls.ScrollView.VerticalScrollBarVisibilityProperty, global::Microsoft.Maui.ScrollBarVisibility.Never);
    scrollView.SetValue(global::Microsoft.Maui.Controls.VisualElement.MaximumHeightRequestProperty, 400.0);
    vStackLayout.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 15.0);
    rulesTitleLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 20.0);
    rulesTitleLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    rulesTitleLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.83137256f, 0.6862745f, 0.21568628f, 1f));
    rulesTitleLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    icon.SetValue(global::Microsoft.Maui.Controls.Span.TextProperty, "\uea8f");
    icon.SetValue(global::Microsoft.Maui.Controls.Span.FontFamilyProperty, "RPGAwesome");
    formattedString0.Spans.Add(icon);
    text.SetValue(global::Microsoft.Maui.Controls.Span.TextProperty, " قوانین بازی");
    text.SetValue(global::Microsoft.Maui.Controls.Span.FontFamilyProperty, "Vazirmatn");
    formattedString0.Spans.Add(text);
    rulesTitleLabel.SetValue(global::Microsoft.Maui.Controls.Label.FormattedTextProperty, formattedString0);
    vStackLayout.Children.Add(rulesTitleLabel);
    lineBox.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1.0);
    lineBox.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 0.2f));
    vStackLayout.Children.Add(lineBox);
    titleLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "🏆 پیروزی");
    titleLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 1f));
    titleLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 14.0);
    titleLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    vStackLayout.Children.Add(titleLabel);
    Label2.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "• تسخیر کامل: بازیکنی که بتواند تمام استان\u200Cهای حریف را به تصرف درآورد، پیروز میدان است.");
    Label2.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.6901961f, 0.7294118f, 0.77254903f, 1f));
    Label2.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    Label2.SetValue(global::Microsoft.Maui.Controls.Label.LineHeightProperty, 1.5);
    vStackLayout.Children.Add(Label2);
    Label3.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "• فتح پایتخت: با تسخیر پایتخت حریف، بلافاصله پیروز خواهید شد.");
    Label3.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.6901961f, 0.7294118f, 0.77254903f, 1f));
    Label3.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    Label3.SetValue(global::Microsoft.Maui.Controls.Label.LineHeightProperty, 1.5);
    vStackLayout.Children.Add(Label3);
    titleLabel2.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 1f));
    titleLabel2.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 14.0);
    titleLabel2.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    titleLabel2.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 10, 0, 0));
    span1.SetValue(global::Microsoft.Maui.Controls.Span.TextProperty, "\ue946");
    span1.SetValue(global::Microsoft.Maui.Controls.Span.FontFamilyProperty, "RPGAwesome");
    formattedString3.Spans.Add(span1);
    span.SetValue(global::Microsoft.Maui.Controls.Span.TextProperty, " قهرمانان و نبرد");
    span.SetValue(global::Microsoft.Maui.Controls.Span.FontFamilyProperty, "Vazirmatn");
    formattedString3.Spans.Add(span);
    titleLabel2.SetValue(global::Microsoft.Maui.Controls.Label.FormattedTextProperty, formattedString3);
    vStackLayout.Children.Add(titleLabel2);
    Label4.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "• هجوم قهرمانانه: در صورت استفاده از قهرمان در حملات، می\u200Cتوانید از ویژگی\u200Cها و قدرت\u200Cهای منحصر\u200Cبه\u200Cفرد او برای درهم\u200Cشکستن دشمن بهره\u200Cمند شوید.");
    Label4.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.6901961f, 0.7294118f, 0.77254903f, 1f));
    Label4.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    Label4.SetValue(global::Microsoft.Maui.Controls.Label.LineHeightProperty, 1.5);
    vStackLayout.Children.Add(Label4);
    Label5.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "• دفاع جانانه: اگر قهرمان شما در پایتخت یا استانی که مورد حمله قرار گرفته حضور داشته باشد، با قدرت از آن منطقه دفاع خواهد کرد.");
    Label5.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.6901961f, 0.7294118f, 0.77254903f, 1f));
    Label5.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    Label5.SetValue(global::Microsoft.Maui.Controls.Label.LineHeightProperty, 1.5);
    vStackLayout.Children.Add(Label5);
    Label6.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "• پشتیبانی: شما می\u200Cتوانید برای تقویت مواضع خود، به استان\u200Cهای تحت کنترل\u200Cتان نیروی پشتیبانی اعزام کنید.");
    Label6.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.6901961f, 0.7294118f, 0.77254903f, 1f));
    Label6.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    Label6.SetValue(global::Microsoft.Maui.Controls.Label.LineHeightProperty, 1.5);
    vStackLayout.Children.Add(Label6);
    Label7.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "⏱\uFE0F زمان");
    Label7.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 1f));
    Label7.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 14.0);
    Label7.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    Label7.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 10, 0, 0));
    vStackLayout.Children.Add(Label7);
    Label8.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "• زمان طلا است: در صورتی که زمان نوبت شما به پایان برسد و هیچ اقدامی انجام ندهید، بازنده اعلام خواهید شد.");
    Label8.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.33333334f, 0.33333334f, 1f));
    Label8.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    Label8.SetValue(global::Microsoft.Maui.Controls.Label.LineHeightProperty, 1.5);
    vStackLayout.Children.Add(Label8);
    lineBox3.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1.0);
    lineBox3.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 0.2f));
    lineBox3.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 10));
    vStackLayout.Children.Add(lineBox3);
    closeRulesButton.SetValue(global::Microsoft.Maui.Controls.Button.TextProperty, "متوجه شدم");
    closeRulesButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.29803923f, 0.6862745f, 0.3137255f, 1f));
    closeRulesButton.SetValue(global::Microsoft.Maui.Controls.Button.TextColorProperty, Microsoft.Maui.Graphics.Colors.White);
    closeRulesButton.SetValue(global::Microsoft.Maui.Controls.Button.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    closeRulesButton.SetValue(global::Microsoft.Maui.Controls.Button.CornerRadiusProperty, 8);
    closeRulesButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 40.0);
    closeRulesButton.Clicked += CloseRulesModal_Tapped;
    vStackLayout.Children.Add(closeRulesButton);
    scrollView.Content = vStackLayout;
    rulesModal.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, scrollView);
    rulesModalOverlay.Children.Add(rulesModal);
    rootGrid.Children.Add(rulesModalOverlay);
    storyModalOverlay.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    storyModalOverlay.SetValue(global::Microsoft.Maui.Controls.VisualElement.ZIndexProperty, 100);
    storyOverlayBox.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0f, 0f, 0f, 0.8f));
    storyOverlayTap.Tapped += CloseStoryModal_Tapped;
    storyOverlayBox.GestureRecognizers.Add(storyOverlayTap);
    storyModalOverlay.Children.Add(storyOverlayBox);
    storyModal.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter()).ConvertFromInvariantString("RoundRectangle 16") as global::Microsoft.Maui.Graphics.IShape);
    storyModal.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.101960786f, 0.12156863f, 0.16862746f, 1f));
    storyModal.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#C9973B") as global::Microsoft.Maui.Controls.Brush);
    storyModal.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 2.0);
    storyModal.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    storyModal.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    storyModal.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 340.0);
    storyModal.SetValue(global::Microsoft.Maui.Controls.Border.PaddingProperty, new Microsoft.Maui.Thickness(20));
    shadow6.SetValue(global::Microsoft.Maui.Controls.Shadow.BrushProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#000000") as global::Microsoft.Maui.Controls.Brush);
    shadow6.SetValue(global::Microsoft.Maui.Controls.Shadow.OffsetProperty, new Microsoft.Maui.Graphics.Point(0, 8));
    shadow6.SetValue(global::Microsoft.Maui.Controls.Shadow.RadiusProperty, 15f);
    shadow6.SetValue(global::Microsoft.Maui.Controls.Shadow.OpacityProperty, 0.8f);
    storyModal.SetValue(global::Microsoft.Maui.Controls.VisualElement.ShadowProperty, shadow6);
    scrollView2.SetValue(global::Microsoft.Maui.Controls.ScrollView.VerticalScrollBarVisibilityProperty, global::Microsoft.Maui.ScrollBarVisibility.Never);
    scrollView2.SetValue(global::Microsoft.Maui.Controls.VisualElement.MaximumHeightRequestProperty, 400.0);
    vStackLayout2.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 15.0);
    modalHeroTitleLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 20.0);
    modalHeroTitleLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    modalHeroTitleLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.83137256f, 0.6862745f, 0.21568628f, 1f));
    modalHeroTitleLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    vStackLayout2.Children.Add(modalHeroTitleLabel);
    lineBox4.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1.0);
    lineBox4.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 0.2f));
    vStackLayout2.Children.Add(lineBox4);
    modalHeroLoreLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.6901961f, 0.7294118f, 0.77254903f, 1f));
    modalHeroLoreLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    modalHeroLoreLabel.SetValue(global::Microsoft.Maui.Controls.Label.LineBreakModeProperty, global::Microsoft.Maui.LineBreakMode.WordWrap);
    modalHeroLoreLabel.SetValue(global::Microsoft.Maui.Controls.Label.LineHeightProperty, 1.5);
    modalHeroLoreLabel.SetValue(global::Microsoft.Maui.Controls.Label.HorizontalTextAlignmentProperty, global::Microsoft.Maui.TextAlignment.Start);
    vStackLayout2.Children.Add(modalHeroLoreLabel);
    lineBox5.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1.0);
    lineBox5.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 0.2f));
    lineBox5.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 10));
    vStackLayout2.Children.Add(lineBox5);
    closeStoryButton.SetValue(global::Microsoft.Maui.Controls.Button.TextProperty, "متوجه شدم");
    closeStoryButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.7882353f, 0.5921569f, 0.23137255f, 1f));
    closeStoryButton.SetValue(global::Microsoft.Maui.Controls.Button.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.06666667f, 0.06666667f, 0.06666667f, 1f));
    closeStoryButton.SetValue(global::Microsoft.Maui.Controls.Button.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    closeStoryButton.SetValue(global::Microsoft.Maui.Controls.Button.CornerRadiusProperty, 8);
    closeStoryButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 40.0);
    closeStoryButton.Clicked += CloseStoryModal_Tapped;
    vStackLayout2.Children.Add(closeStoryButton);
    scrollView2.Content = vStackLayout2;
    storyModal.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, scrollView2);
    storyModalOverlay.Children.Add(storyModal);
    rootGrid.Children.Add(storyModalOverlay);
    upgradeModal.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    upgradeModal.SetValue(global::Microsoft.Maui.Controls.VisualElement.ZIndexProperty, 100);
    upgradeModalOverlay.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0f, 0f, 0f, 0.8f));
    upgradeOverlayTap.Tapped += CloseUpgradeModal_Tapped;
    upgradeModalOverlay.GestureRecognizers.Add(upgradeOverlayTap);
    upgradeModal.Children.Add(upgradeModalOverlay);
    upgradeModalBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter()).ConvertFromInvariantString("RoundRectangle 16") as global::Microsoft.Maui.Graphics.IShape);
    upgradeModalBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.101960786f, 0.12156863f, 0.16862746f, 1f));
    upgradeModalBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#4CAF50") as global::Microsoft.Maui.Controls.Brush);
    upgradeModalBorder.SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 2.0);
    upgradeModalBorder.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    upgradeModalBorder.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    upgradeModalBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 580.0);
    upgradeModalBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 310.0);
    upgradeModalBorder.SetValue(global::Microsoft.Maui.Controls.Border.PaddingProperty, new Microsoft.Maui.Thickness(20));
    shadow7.SetValue(global::Microsoft.Maui.Controls.Shadow.BrushProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("#000000") as global::Microsoft.Maui.Controls.Brush);
    shadow7.SetValue(global::Microsoft.Maui.Controls.Shadow.OffsetProperty, new Microsoft.Maui.Graphics.Point(0, 8));
    shadow7.SetValue(global::Microsoft.Maui.Controls.Shadow.RadiusProperty, 15f);
    shadow7.SetValue(global::Microsoft.Maui.Controls.Shadow.OpacityProperty, 0.8f);
    upgradeModalBorder.SetValue(global::Microsoft.Maui.Controls.VisualElement.ShadowProperty, shadow7);
    grid8.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star)));
    grid8.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnSpacingProperty, 20.0);
    grid9.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
    upgradeModalHeroImage.SetValue(global::Microsoft.Maui.Controls.Image.AspectProperty, global::Microsoft.Maui.Aspect.AspectFit);
    upgradeModalHeroImage.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    upgradeModalHeroImage.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid9.Children.Add(upgradeModalHeroImage);
    upgradeFlashEffect.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, Microsoft.Maui.Graphics.Colors.White);
    upgradeFlashEffect.SetValue(global::Microsoft.Maui.Controls.VisualElement.OpacityProperty, 0.0);
    upgradeFlashEffect.SetValue(global::Microsoft.Maui.Controls.VisualElement.InputTransparentProperty, true);
    upgradeFlashEffect.SetValue(global::Microsoft.Maui.Controls.BoxView.CornerRadiusProperty, new Microsoft.Maui.CornerRadius(12));
    grid9.Children.Add(upgradeFlashEffect);
    upgradeModalUpgradedText.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "ارتقا یافت!");
    upgradeModalUpgradedText.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.84313726f, 0f, 1f));
    upgradeModalUpgradedText.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 32.0);
    upgradeModalUpgradedText.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    upgradeModalUpgradedText.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    upgradeModalUpgradedText.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    upgradeModalUpgradedText.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    upgradeModalUpgradedText.SetValue(global::Microsoft.Maui.Controls.VisualElement.ScaleProperty, 0.5);
    upgradeModalUpgradedText.SetValue(global::Microsoft.Maui.Controls.VisualElement.OpacityProperty, 0.0);
    shadow8.SetValue(global::Microsoft.Maui.Controls.Shadow.BrushProperty, ((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.BrushTypeConverter()).ConvertFromInvariantString("Black") as global::Microsoft.Maui.Controls.Brush);
    shadow8.SetValue(global::Microsoft.Maui.Controls.Shadow.OffsetProperty, new Microsoft.Maui.Graphics.Point(0, 2));
    shadow8.SetValue(global::Microsoft.Maui.Controls.Shadow.RadiusProperty, 5f);
    shadow8.SetValue(global::Microsoft.Maui.Controls.Shadow.OpacityProperty, 1f);
    upgradeModalUpgradedText.SetValue(global::Microsoft.Maui.Controls.VisualElement.ShadowProperty, shadow8);
    grid9.Children.Add(upgradeModalUpgradedText);
    grid8.Children.Add(grid9);
    upgradeModalPreviewStack.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
    upgradeModalPreviewStack.SetValue(global::Microsoft.Maui.Controls.Grid.RowDefinitionsProperty, new Microsoft.Maui.Controls.RowDefinitionCollection(new global::Microsoft.Maui.Controls.RowDefinition(Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.RowDefinition(Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.RowDefinition(Microsoft.Maui.GridLength.Auto), new global::Microsoft.Maui.Controls.RowDefinition(Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.RowDefinition(Microsoft.Maui.GridLength.Auto)));
    previewLabel.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 0);
    previewLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "پیش\u200Cنمایش ارتقا");
    previewLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 20.0);
    previewLabel.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    previewLabel.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.29803923f, 0.6862745f, 0.3137255f, 1f));
    previewLabel.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    previewLabel.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 0, 0, 5));
    upgradeModalPreviewStack.Children.Add(previewLabel);
    boxView.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 1);
    boxView.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1.0);
    boxView.SetValue(global::Microsoft.Maui.Controls.BoxView.ColorProperty, new Microsoft.Maui.Graphics.Color(0.29803923f, 0.6862745f, 0.3137255f, 0.2f));
    boxView.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 5));
    upgradeModalPreviewStack.Children.Add(boxView);
    upgradeModalLevelText.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 2);
    upgradeModalLevelText.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "سطح 4 ← 5");
    upgradeModalLevelText.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.6901961f, 0.7294118f, 0.77254903f, 1f));
    upgradeModalLevelText.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 16.0);
    upgradeModalLevelText.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    upgradeModalLevelText.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    upgradeModalLevelText.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 5));
    upgradeModalPreviewStack.Children.Add(upgradeModalLevelText);
    verticalStackLayout2.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 3);
    verticalStackLayout2.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 8.0);
    verticalStackLayout2.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid13.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(75, Microsoft.Maui.GridUnitType.Absolute)), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Auto)));
    label2.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.33333334f, 0.33333334f, 1f));
    label2.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    label2.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    icon2.SetValue(global::Microsoft.Maui.Controls.Span.TextProperty, "\ue946");
    icon2.SetValue(global::Microsoft.Maui.Controls.Span.FontFamilyProperty, "RPGAwesome");
    formattedString2.Spans.Add(icon2);
    text2.SetValue(global::Microsoft.Maui.Controls.Span.TextProperty, " تهاجمی");
    text2.SetValue(global::Microsoft.Maui.Controls.Span.FontFamilyProperty, "Vazirmatn");
    formattedString2.Spans.Add(text2);
    label2.SetValue(global::Microsoft.Maui.Controls.Label.FormattedTextProperty, formattedString2);
    grid13.Children.Add(label2);
    upgradeModalAttackBar.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
    upgradeModalAttackBar.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(5, 0));
    upgradeModalAttackBar.SetValue(global::Microsoft.Maui.Controls.ProgressBar.ProgressColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.33333334f, 0.33333334f, 1f));
    upgradeModalAttackBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(1f, 0.33333334f, 0.33333334f, 0.13333334f));
    upgradeModalAttackBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 4.0);
    upgradeModalAttackBar.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid13.Children.Add(upgradeModalAttackBar);
    upgradeModalAttackValue.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
    upgradeModalAttackValue.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    upgradeModalAttackValue.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
    upgradeModalAttackValue.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid13.Children.Add(upgradeModalAttackValue);
    verticalStackLayout2.Children.Add(grid13);
    grid11.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(75, Microsoft.Maui.GridUnitType.Absolute)), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Auto)));
    label3.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "🛡\uFE0F تدافعی");
    label3.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.33333334f, 0.6666667f, 1f, 1f));
    label3.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    label3.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid11.Children.Add(label3);
    upgradeModalDefenseBar.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
    upgradeModalDefenseBar.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(5, 0));
    upgradeModalDefenseBar.SetValue(global::Microsoft.Maui.Controls.ProgressBar.ProgressColorProperty, new Microsoft.Maui.Graphics.Color(0.33333334f, 0.6666667f, 1f, 1f));
    upgradeModalDefenseBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.33333334f, 0.6666667f, 1f, 0.13333334f));
    upgradeModalDefenseBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 4.0);
    upgradeModalDefenseBar.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid11.Children.Add(upgradeModalDefenseBar);
    upgradeModalDefenseValue.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
    upgradeModalDefenseValue.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    upgradeModalDefenseValue.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
    upgradeModalDefenseValue.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid11.Children.Add(upgradeModalDefenseValue);
    verticalStackLayout2.Children.Add(grid11);
    grid12.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new Microsoft.Maui.Controls.ColumnDefinitionCollection(new global::Microsoft.Maui.Controls.ColumnDefinition(new Microsoft.Maui.GridLength(75, Microsoft.Maui.GridUnitType.Absolute)), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Star), new global::Microsoft.Maui.Controls.ColumnDefinition(Microsoft.Maui.GridLength.Auto)));
    label4.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "🎯 شانس");
    label4.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Graphics.Color(0.83137256f, 0.33333334f, 1f, 1f));
    label4.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    label4.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid12.Children.Add(label4);
    upgradeModalMagicBar.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
    upgradeModalMagicBar.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(5, 0));
    upgradeModalMagicBar.SetValue(global::Microsoft.Maui.Controls.ProgressBar.ProgressColorProperty, new Microsoft.Maui.Graphics.Color(0.83137256f, 0.33333334f, 1f, 1f));
    upgradeModalMagicBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.83137256f, 0.33333334f, 1f, 0.13333334f));
    upgradeModalMagicBar.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 4.0);
    upgradeModalMagicBar.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid12.Children.Add(upgradeModalMagicBar);
    upgradeModalMagicValue.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
    upgradeModalMagicValue.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 13.0);
    upgradeModalMagicValue.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.End);
    upgradeModalMagicValue.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid12.Children.Add(upgradeModalMagicValue);
    verticalStackLayout2.Children.Add(grid12);
    upgradeModalPreviewStack.Children.Add(verticalStackLayout2);
    grid10.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 4);
    grid10.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 10, 0, 0));
    confirmUpgradeButton.SetValue(global::Microsoft.Maui.Controls.Button.TextProperty, "ارتقا با 50 🪙");
    confirmUpgradeButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Graphics.Color(0.29803923f, 0.6862745f, 0.3137255f, 1f));
    confirmUpgradeButton.SetValue(global::Microsoft.Maui.Controls.Button.TextColorProperty, Microsoft.Maui.Graphics.Colors.White);
    confirmUpgradeButton.SetValue(global::Microsoft.Maui.Controls.Button.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
    confirmUpgradeButton.SetValue(global::Microsoft.Maui.Controls.Button.CornerRadiusProperty, 8);
    confirmUpgradeButton.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 45.0);
    confirmUpgradeButton.Clicked += ConfirmUpgrade_Clicked;
    grid10.Children.Add(confirmUpgradeButton);
    confirmUpgradeLoading.SetValue(global::Microsoft.Maui.Controls.ActivityIndicator.IsRunningProperty, false);
    confirmUpgradeLoading.SetValue(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, (bool)((global::System.ComponentModel.TypeConverter)new global::Microsoft.Maui.Controls.VisualElement.VisibilityConverter()).ConvertFromInvariantString("False"));
    confirmUpgradeLoading.SetValue(global::Microsoft.Maui.Controls.ActivityIndicator.ColorProperty, Microsoft.Maui.Graphics.Colors.White);
    confirmUpgradeLoading.SetValue(global::Microsoft.Maui.Controls.VisualElement.WidthRequestProperty, 20.0);
    confirmUpgradeLoading.SetValue(global::Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 20.0);
    confirmUpgradeLoading.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    confirmUpgradeLoading.SetValue(global::Microsoft.Maui.Controls.View.VerticalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
    grid10.Children.Add(confirmUpgradeLoading);
    upgradeModalPreviewStack.Children.Add(grid10);
    grid8.Children.Add(upgradeModalPreviewStack);
    upgradeModalBorder.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, grid8);
    upgradeModal.Children.Add(upgradeModalBorder);
    rootGrid.Children.Add(upgradeModal);
    SetValue(Microsoft.Maui.Controls.ContentPage.ContentProperty, rootGrid);
}
}
