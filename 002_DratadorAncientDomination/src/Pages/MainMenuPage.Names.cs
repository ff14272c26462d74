/*
 * Declares the main menu page's fields for its named elements, grouped by control type. They are
 * null until InitializeComponent assigns them.
 */
using Dratador.AncientDomination.Views;

namespace Dratador.AncientDomination.Pages;

// The named elements that MainPage.xaml.cs's InitializeComponent builds and assigns.
public partial class MainMenuPage
{
    /// <summary>
    /// Phone.Names skips a field that holds the page itself, so this one gets no name there. For
    /// the others, the field name is the name Phone's Screen and Tap match, unless the element has
    /// a StyleId.
    /// </summary>
    private MainMenuPage MainMenuPageRoot;
    private Grid MainContentGrid, ChestsContainer, TutorialAdvisorOverlay, TutorialLetterContainer, SpeedUpModalOverlay;
    private Image CenterBoxBackgroundImage, HeroFullImage, AdviserPersonImage;
    private Label EraNameLabel, ScoreLabel, StartBattleButton, VersionLabel, TutorialTitleLabel, TutorialTextLabel,
        TutorialRewardButtonIcon, TutorialRewardButtonText, SpeedUpMessageLabel, SpeedUpGemCostLabel;
    private Border StartBattleButtonBorder, TutorialRewardButton;
    private ActivityIndicator StartBattleLoadingIndicator, TutorialLoadingIndicator;
    private HorizontalStackLayout ChestsLayout;
    private VerticalStackLayout TutorialDialogueBox;
    private RewardModalView RewardModal;
    private SharedHudView TopHud;
}
