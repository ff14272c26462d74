/*
 * Holds one slot of the player's troop allocation: troop details, a percentage share, and flags
 * for selection, replace mode and emptiness. Its tap and plus/minus commands pass the slot to the
 * parent BarracksViewModel, which makes the change; the slot itself only refreshes its derived
 * display values.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Graphics;

namespace Dratador.AncientDomination.ViewModels
{
    public partial class PlayerTroopAllocationViewModel : ObservableObject
    {
        private readonly BarracksViewModel _parent;

        [ObservableProperty]
        private string _troopId;
        [ObservableProperty]
        private string _name;
        [ObservableProperty]
        private string _fullBodyImage;
        [ObservableProperty]
        private string _faceImage;
        [ObservableProperty]
        private string _description;

        [ObservableProperty]
        private int _attackPower;
        [ObservableProperty]
        private int _defenseInfantry;
        [ObservableProperty]
        private int _defenseCavalry;

        // درصد
        [ObservableProperty]
        private int _percentage;

        // این رو داریم که پیام کایندینگ رو استفاده کنیم
        public string TroopCountDisplay => $"{(int)((double)Percentage / 100 * _parent.TotalCapacity) / 1000.0:0.#}K";

        /// <summary>
        /// Percentage does not notify TroopCountDisplay by itself, so this hook does. For example,
        /// 25 percent of a TotalCapacity of 10000 is 2500, which shows as "2.5K".
        /// </summary>
        partial void OnPercentageChanged(int value)
        {
            OnPropertyChanged(nameof(TroopCountDisplay));
        }

        /// <summary>
        /// Changing IsSelected also refreshes BorderColor, which is gold when selected and grey
        /// otherwise.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(BorderColor))]
        private bool _isSelected; // برای تعویض استفاده میشود

        [ObservableProperty]
        private bool _isReplaceMode;

        [ObservableProperty]
        private bool _isEmpty; // اگه این خونه خالیه؟

        /// <summary>
        /// The parent must not be null, because TroopCountDisplay and every command read from it.
        /// </summary>
        public PlayerTroopAllocationViewModel(BarracksViewModel parent)
        {
            _parent = parent;
        }

        public Color BorderColor => IsSelected ? Color.FromArgb("#FFD700") : Color.FromArgb("#444444");

        [RelayCommand]
        private void TapSlot()
        {
            _parent.SelectActiveSlot(this);
        }

        [RelayCommand] 
        private void IncreasePercentage()
        {
            // The slot never changes Percentage itself; the parent applies the step of one.
            _parent.AdjustPercentage(this, 1);
        }

        [RelayCommand]
        private void DecreasePercentage()
        {
            _parent.AdjustPercentage(this, -1);
        }
    }
}
