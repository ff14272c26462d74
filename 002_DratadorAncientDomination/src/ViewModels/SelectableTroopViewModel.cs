/*
 * Represents one troop card in the barracks pick list. Fixed stats and IsUnlocked are plain
 * properties, while next-level stats, level and card counts are observable fields. Upgrade state
 * and visual values are computed from these. Selecting a card passes it to the parent
 * BarracksViewModel.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Linq;
using Microsoft.Maui.Graphics;

namespace Dratador.AncientDomination.ViewModels
{
    public partial class SelectableTroopViewModel : ObservableObject
    {
        private readonly BarracksViewModel _parent;

        public string TroopId { get; set; }
        public string Name { get; set; }
        public string FaceImage { get; set; }
        public string FullBodyImage { get; set; }
        public string Description { get; set; }

        public int AttackPower { get; set; }
        public int DefenseInfantry { get; set; }
        public int DefenseCavalry { get; set; }

        [ObservableProperty]
        private int _nextAttackPower;
        [ObservableProperty]
        private int _nextDefenseInfantry;
        [ObservableProperty]
        private int _nextDefenseCavalry;

        [ObservableProperty]
        private int _currentLevel;
        [ObservableProperty]
        private int _currentCards;
        [ObservableProperty]
        private int _requiredCards;
        [ObservableProperty]
        private int _upgradeCost;

        public bool IsUnlocked { get; set; }

        [ObservableProperty]
        private bool _isMaxLevel;
        /// <summary>
        /// CanUpgrade, UpgradeProgress and ProgressText are computed each time they are read, and
        /// no field here raises change notifications for them.
        /// </summary>
        public bool CanUpgrade => !IsMaxLevel && CurrentCards >= RequiredCards;

        /// <summary>
        /// For example, 15 of 20 cards gives 0.75, and 30 of 20 is capped at 1.0. RequiredCards of
        /// 0 gives 0.0, while max level always reads 1.0.
        /// </summary>
        public double UpgradeProgress => IsMaxLevel ? 1.0 : (RequiredCards > 0 ? Math.Min(1.0, (double)CurrentCards / RequiredCards) : 0.0);
        /// <summary>
        /// At max level a fixed label replaces the counts; otherwise the text reads like "15 / 20".
        /// </summary>
        public string ProgressText => IsMaxLevel ? "حداکثر" : $"{CurrentCards} / {RequiredCards}";

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(Opacity))]
        [NotifyPropertyChangedFor(nameof(BorderColor))]
        private bool _isSelected;

        /// <summary>
        /// Locked troops stay at 0.4 even when selected. Unlocked troops show 1.0 when selected and
        /// 0.7 otherwise.
        /// </summary>
        public double Opacity => !IsUnlocked ? 0.4 : (IsSelected ? 1.0 : 0.7);
        /// <summary>
        /// The selected gold is checked first, so a selected locked troop still shows gold rather
        /// than grey.
        /// </summary>
        public Color BorderColor => IsSelected ? Color.FromArgb("#FFD700") : (IsUnlocked ? Color.FromArgb("#2196F3") : Color.FromArgb("#444444"));
        public Color NameTextColor => IsUnlocked ? Color.FromArgb("#90CAF9") : Color.FromArgb("#888888");

        public SelectableTroopViewModel(BarracksViewModel parent)
        {
            _parent = parent;
        }

        [RelayCommand]
        private void Select()
        {
            // Locked state is not checked here; the parent receives every tap.
            _parent.SelectAvailableTroop(this);
        }
    }
}
