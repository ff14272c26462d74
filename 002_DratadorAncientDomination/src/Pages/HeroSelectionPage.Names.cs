/*
 * Gives the hero selection page private fields for its named controls, grouped by control type, so
 * any of its methods can reach them directly.
 */
using Dratador.AncientDomination.Views;

namespace Dratador.AncientDomination.Pages;

// The named elements that HeroSelectionPage.g.cs's InitializeComponent builds and assigns.
public partial class HeroSelectionPage
{
    /// <summary>
    /// Each field stays null until the XAML build assigns it, so constructor code that uses these
    /// fields has to run after InitializeComponent.
    /// </summary>
    private Image PageBackgroundImage, LargeHeroImage, UpgradeModalHeroImage;
    private SharedHudView TopHud;
    private Label FactionNameLabel, HeroNameLabel, HeroLevelLabel, HeroTraitLabel, HeroTokensLabel, UnlockHeroStatusLabel,
        AttackValueLabel, DefenseValueLabel, MagicValueLabel, TotalValueLabel, ModalHeroStoryTitle, ModalHeroLoreLabel,
        UpgradeModalUpgradedText, UpgradeModalLevelText, UpgradeModalAttackValue, UpgradeModalDefenseValue, UpgradeModalMagicValue;
    private Grid TokensContainer, UpgradeContainer, UnlockRightPanelContainer, HeroesListGrid, RulesModal, StoryModal, UpgradeModal;
    private ProgressBar TokensProgressBar, AttackProgressBar, DefenseProgressBar, MagicProgressBar, TotalProgressBar,
        UpgradeModalAttackBar, UpgradeModalDefenseBar, UpgradeModalMagicBar;
    private Button UpgradeButton, SelectHeroButton, ConfirmUpgradeButton;
    private BoxView UpgradeFlashEffect;
    private ActivityIndicator ConfirmUpgradeLoading;
}
