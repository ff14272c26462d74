/*
 * Backs the barracks screen: it builds three team slots and a list of every troop from the
 * player's state and the static troop registry, and lets the user pick a troop, put it into a
 * slot, split percentages among the filled slots, upgrade a troop and save the team to the server.
 * The slot and troop item view models call back into this class, so selection and replacement flow
 * through `SelectAvailableTroop` and `SelectActiveSlot`. `EquipSelectedTroop` only turns on
 * replace mode, and the next slot tap does the placement. Saving writes the slot list into
 * `CurrentPlayer` and then navigates back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Common;
using Microsoft.Maui.Controls;

namespace Dratador.AncientDomination.ViewModels;

public partial class BarracksViewModel : ObservableObject
{
    private readonly GameState _gameState;
    private readonly GameApiClient _apiClient;
    private SelectableTroopViewModel _pendingTroopForReplace;

    [ObservableProperty]
    private string _factionBackgroundImage;

    [ObservableProperty]
    private bool _isEquipping;

    /// <summary>
    /// Falls back to 40000 when no player is loaded.
    /// </summary>
    public int TotalCapacity => _gameState.CurrentPlayer?.CampCapacity ?? 40000;
    /// <summary>
    /// Shows capacity in thousands with at most one decimal, e.g. 40000 gives "40K" and 45500 gives
    /// "45.5K".
    /// </summary>
    public string TotalTroopsDisplay => $"{TotalCapacity / 1000.0:0.#}K";

    /// <summary>
    /// These totals are computed on each read and are not raised automatically, so code that
    /// changes slot stats must raise them itself, as `SelectActiveSlot` does.
    /// </summary>
    public int TotalTeamAttack => ActiveTroops.Where(t => !t.IsEmpty).Sum(t => t.AttackPower);
    /// <summary>
    /// Scales the total to the 0..1 range against 300 and caps it, e.g. 150 gives 0.5 and 450 gives
    /// 1.0; the two defense values below work the same way.
    /// </summary>
    public double TotalTeamAttackNormalized => Math.Min(TotalTeamAttack / 300.0, 1.0);

    public int TotalTeamDefenseInfantry => ActiveTroops.Where(t => !t.IsEmpty).Sum(t => t.DefenseInfantry);
    public double TotalTeamDefenseInfantryNormalized => Math.Min(TotalTeamDefenseInfantry / 300.0, 1.0);

    public int TotalTeamDefenseCavalry => ActiveTroops.Where(t => !t.IsEmpty).Sum(t => t.DefenseCavalry);
    public double TotalTeamDefenseCavalryNormalized => Math.Min(TotalTeamDefenseCavalry / 300.0, 1.0);

    public ObservableCollection<PlayerTroopAllocationViewModel> ActiveTroops { get; } = new();
    public ObservableCollection<SelectableTroopViewModel> AllTroops { get; } = new();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasSelectedTroop))]
    [NotifyPropertyChangedFor(nameof(IsSelectedTroopUnlocked))]
    [NotifyPropertyChangedFor(nameof(IsSelectedTroopLocked))]
    private SelectableTroopViewModel _selectedAvailableTroop;

    [ObservableProperty]
    private bool _isReplaceMode;

    [ObservableProperty]
    private PlayerTroopAllocationViewModel _selectedActiveSlot;

    [ObservableProperty]
    private bool _isUpgradeModalVisible;

    /// <summary>
    /// The slot changed by the last successful `AdjustPercentage` call; the next call avoids taking
    /// percentage from it when another slot can give or take.
    /// </summary>
    private PlayerTroopAllocationViewModel _lastModifiedSlot;

    [ObservableProperty]
    private bool _isInfoModalVisible;

    public BarracksViewModel(GameState gameState, GameApiClient apiClient)
    {
        _gameState = gameState;
        _apiClient = apiClient;

        // Trigger tutorial action for visiting barracks
        if (!string.IsNullOrEmpty(_gameState.Token))
        {
            // The task is discarded, so the constructor does not wait for the tutorial call or see
            // its result.
            _ = _apiClient.TriggerTutorialActionAsync(_gameState.Token, MissionActionType.OpenArmory);
        }

        LoadTroops();
    }

    /// <summary>
    /// Rebuilds all view state from `CurrentPlayer` and does nothing when there is no player.
    /// </summary>
    private void LoadTroops()
    {
        var player = _gameState.CurrentPlayer;
        if (player == null) return;

        // Set faction background
        if (GameDataRegistry.Factions.TryGetValue(player.Faction, out var factionInfo))
        {
            FactionBackgroundImage = factionInfo.ImageSource;
        }
        else
        {
            FactionBackgroundImage = "persia.png"; // Default
        }

        // Active troops
        ActiveTroops.Clear();
        // Exactly three slots are always built; allocations past the third are ignored, and
        // missing ones become empty slots.
        var activeAllocations = player.ActiveTroops ?? new List<PlayerTroopAllocation>();
        for (int i = 0; i < 3; i++)
        {
            var vm = new PlayerTroopAllocationViewModel(this);
            if (i < activeAllocations.Count)
            {
                var allocation = activeAllocations[i];
                vm.TroopId = allocation.TroopId;
                vm.Percentage = allocation.Percentage;
                vm.IsEmpty = false;
                
                // Slot stats here come from the registry's base values, not from the player's
                // troop level as in `RefreshAllTroops`.
                if (GameDataRegistry.Troops.TryGetValue(allocation.TroopId, out var info))
                {
                    vm.Name = info.FarsiName;
                    vm.FaceImage = string.IsNullOrEmpty(info.FaceImage) ? info.ImageSource : info.FaceImage;
                    vm.FullBodyImage = string.IsNullOrEmpty(info.FullBodyImage) ? info.ImageSource : info.FullBodyImage;
                    vm.Description = info.Description;
                    vm.AttackPower = info.AttackPower;
                    vm.DefenseInfantry = info.DefenseInfantry;
                    vm.DefenseCavalry = info.DefenseCavalry;
                }
                else
                {
                    // Fallback if not in registry
                    vm.Name = allocation.TroopId;
                    vm.FaceImage = "default_troop.png";
                    vm.FullBodyImage = "default_troop.png";
                }
            }
            else
            {
                vm.IsEmpty = true;
                vm.Name = "اسلات خالی";
                vm.FaceImage = string.Empty;
                vm.FullBodyImage = string.Empty;
                vm.Percentage = 0;
            }
            ActiveTroops.Add(vm);
        }

        // All troops
        RefreshAllTroops();

        // Set initial selection to show stats below barrack block if possible
        var firstActiveSlot = ActiveTroops.FirstOrDefault(t => !t.IsEmpty);
        // Prefers the troop in the first filled slot and marks that slot as selected; with no
        // filled slot, the first troop in the sorted list is selected.
        if (firstActiveSlot != null)
        {
            var matchingAvailableTroop = AllTroops.FirstOrDefault(t => t.TroopId == firstActiveSlot.TroopId);
            if (matchingAvailableTroop != null)
            {
                SelectAvailableTroop(matchingAvailableTroop);
                firstActiveSlot.IsSelected = true;
                SelectedActiveSlot = firstActiveSlot;
            }
        }
        else if (AllTroops.Count > 0)
        {
            SelectAvailableTroop(AllTroops[0]);
        }
    }

    /// <summary>
    /// Replaces every item in `AllTroops` with new instances, so any reference held to an old item
    /// no longer appears in the list.
    /// </summary>
    private void RefreshAllTroops()
    {
        var player = _gameState.CurrentPlayer;
        if (player is null) return;

        AllTroops.Clear();
        var unlocked = player.UnlockedTroops ?? new List<string>();
        var activeIds = ActiveTroops.Where(t => !t.IsEmpty).Select(t => t.TroopId).ToList();

        var tempTroops = new List<SelectableTroopViewModel>();

        foreach (var kvp in GameDataRegistry.Troops)
        {
            var troopId = kvp.Key;
            var troopInfo = kvp.Value;
            // A troop counts as unlocked if the player's list names it or the registry marks it
            // unlocked by default.
            var isUnlocked = unlocked.Contains(troopId) || troopInfo.IsDefaultUnlocked;
            
            // Players without an entry for this troop are treated as level 1 with no cards.
            int currentLevel = 1;
            if (player.TroopLevels != null && player.TroopLevels.TryGetValue(troopId, out var lvl))
            {
                currentLevel = lvl;
            }
            
            int currentCards = 0;
            if (player.TroopCards != null && player.TroopCards.TryGetValue(troopId, out var c))
            {
                currentCards = c;
            }

            // Max level means the registry has no entry for the next level; e.g. with levels 1 to
            // 3 and current level 3 there is no level 4, so the troop is at max, the card and coin
            // requirements become 0 and the next stats equal the current ones.
            var isMaxLevel = troopInfo.Levels == null || !troopInfo.Levels.ContainsKey(currentLevel + 1);

            var currentLevelInfo = troopInfo.Levels != null && troopInfo.Levels.TryGetValue(currentLevel, out var cli) ? cli : null;
            var nextLevelInfo = troopInfo.Levels != null && troopInfo.Levels.TryGetValue(currentLevel + 1, out var nli) ? nli : null;

            var requiredCards = nextLevelInfo?.RequiredCards ?? 0;
            var upgradeCost = nextLevelInfo?.UpgradeCost ?? 0;

            // Base stats from level or base registry
            int attack = currentLevelInfo?.Attack ?? troopInfo.AttackPower;
            int infDef = currentLevelInfo?.DefenseInfantry ?? troopInfo.DefenseInfantry;
            int cavDef = currentLevelInfo?.DefenseCavalry ?? troopInfo.DefenseCavalry;

            int nextAttack = nextLevelInfo?.Attack ?? attack;
            int nextInfDef = nextLevelInfo?.DefenseInfantry ?? infDef;
            int nextCavDef = nextLevelInfo?.DefenseCavalry ?? cavDef;

            tempTroops.Add(new SelectableTroopViewModel(this)
            {
                TroopId = troopId,
                Name = troopInfo.FarsiName,
                FaceImage = string.IsNullOrEmpty(troopInfo.FaceImage) ? troopInfo.ImageSource : troopInfo.FaceImage,
                FullBodyImage = string.IsNullOrEmpty(troopInfo.FullBodyImage) ? troopInfo.ImageSource : troopInfo.FullBodyImage,
                Description = troopInfo.Description,
                AttackPower = attack,
                DefenseInfantry = infDef,
                DefenseCavalry = cavDef,
                NextAttackPower = nextAttack,
                NextDefenseInfantry = nextInfDef,
                NextDefenseCavalry = nextCavDef,
                IsUnlocked = isUnlocked,
                CurrentLevel = currentLevel,
                CurrentCards = currentCards,
                RequiredCards = requiredCards,
                UpgradeCost = upgradeCost,
                IsMaxLevel = isMaxLevel
            });
        }

        // Sort and add to observable collection
        var sortedTroops = tempTroops.OrderByDescending(t => t.IsUnlocked).ThenBy(t => t.Name);
        foreach (var troop in sortedTroops)
        {
            AllTroops.Add(troop);
        }
    }

    public bool HasSelectedTroop => SelectedAvailableTroop != null;
    public bool IsSelectedTroopUnlocked => SelectedAvailableTroop?.IsUnlocked ?? false;
    public bool IsSelectedTroopLocked => HasSelectedTroop && !IsSelectedTroopUnlocked;
    /// <summary>
    /// Raised from `OnSelectedAvailableTroopChanged` and after a replacement, since it is not tied
    /// to the selected troop by attributes.
    /// </summary>
    public bool IsSelectedTroopInActiveTeam => HasSelectedTroop && ActiveTroops.Any(t => !t.IsEmpty && t.TroopId == SelectedAvailableTroop?.TroopId);

    /// <summary>
    /// Clears the flag on every list item so only one shows as selected; setting the property also
    /// cancels replace mode through the change handler.
    /// </summary>
    public void SelectAvailableTroop(SelectableTroopViewModel troop)
    {
        foreach (var t in AllTroops) t.IsSelected = false;
        troop.IsSelected = true;
        SelectedAvailableTroop = troop;
    }

    [RelayCommand]
    public void EquipSelectedTroop()
    {
        if (SelectedAvailableTroop == null || !SelectedAvailableTroop.IsUnlocked)
            return;

        IsReplaceMode = true;
    }

    [RelayCommand]
    private void ShowUpgradeModal()
    {
        if (SelectedAvailableTroop == null) return;
        IsUpgradeModalVisible = true;
    }

    [RelayCommand]
    private void CloseUpgradeModal()
    {
        IsUpgradeModalVisible = false;
    }

    [RelayCommand]
    public async Task UpgradeSelectedTroopAsync()
    {
        if (SelectedAvailableTroop == null || !SelectedAvailableTroop.CanUpgrade) return;

        var troop = SelectedAvailableTroop;
        var player = _gameState.CurrentPlayer;
        
        if (player.Coins < troop.UpgradeCost)
        {
            await Application.Current.MainPage.DisplayAlert("خطا", "سکه کافی برای ارتقا این نیرو ندارید.", "باشه");
            return;
        }

        bool success = await _apiClient.UpgradeTroopAsync(_gameState.Token, troop.TroopId);

        if (success)
        {
            if (!string.IsNullOrEmpty(_gameState.Token))
            {
                _ = _apiClient.TriggerTutorialActionAsync(_gameState.Token, MissionActionType.OpenArmory);
            }
            await Dratador.AncientDomination.Services.ToastService.ShowSuccessAsync("نیرو با موفقیت ارتقا یافت!");
            
            // Fetch fresh profile on success
            _gameState.CurrentPlayer = await _apiClient.GetMyProfileAsync(_gameState.Token);
            
            // After the rebuild the old selected item is no longer in the list, so the same troop
            // is found by id and selected again to show its new level.
            RefreshAllTroops();
            var refreshedTroop = AllTroops.FirstOrDefault(t => t.TroopId == troop.TroopId);
            if (refreshedTroop != null)
            {
                SelectAvailableTroop(refreshedTroop);
            }
        }
    }

    /// <summary>
    /// Always marks the tapped slot as the selected one; what happens next depends on whether
    /// replace mode is on.
    /// </summary>
    public void SelectActiveSlot(PlayerTroopAllocationViewModel slot)
    {
        if (slot is null) return;
        foreach (var t in ActiveTroops) t.IsSelected = false;
        slot.IsSelected = true;
        SelectedActiveSlot = slot;

        if (IsReplaceMode)
        {
            if (SelectedAvailableTroop is null)
                return;

            // Prevent duplicates
            var isAlreadyInTeam = ActiveTroops.Any(t => !t.IsEmpty && t.TroopId == SelectedAvailableTroop.TroopId);
            if (isAlreadyInTeam)
            {
                IsReplaceMode = false;
                return;
            }

            slot.TroopId = SelectedAvailableTroop.TroopId;
            slot.Name = SelectedAvailableTroop.Name;
            slot.FaceImage = SelectedAvailableTroop.FaceImage;
            slot.FullBodyImage = SelectedAvailableTroop.FullBodyImage;
            slot.Description = SelectedAvailableTroop.Description;
            // The slot takes the level-based stats of the list item, not the registry base values.
            slot.AttackPower = SelectedAvailableTroop.AttackPower;
            slot.DefenseInfantry = SelectedAvailableTroop.DefenseInfantry;
            slot.DefenseCavalry = SelectedAvailableTroop.DefenseCavalry;
            slot.IsEmpty = false;
            if (slot.Percentage == 0) slot.Percentage = 33;
            // Spreads 100 evenly over the filled slots, which overwrites the 33 set just above.
            RedistributePercentages();
            // The list is rebuilt after the team changes, and the totals are raised by hand
            // because they are computed properties.
            RefreshAllTroops();
            OnPropertyChanged(nameof(TotalTeamAttack));
            OnPropertyChanged(nameof(TotalTeamAttackNormalized));
            OnPropertyChanged(nameof(TotalTeamDefenseInfantry));
            OnPropertyChanged(nameof(TotalTeamDefenseInfantryNormalized));
            OnPropertyChanged(nameof(TotalTeamDefenseCavalry));
            OnPropertyChanged(nameof(TotalTeamDefenseCavalryNormalized));
            IsReplaceMode = false;
            OnPropertyChanged(nameof(IsSelectedTroopInActiveTeam));
        }
        else if (!slot.IsEmpty)
        {
            // Outside replace mode, tapping a filled slot shows that troop's details; the property
            // is set directly, so the list items' selected flags are not changed.
            var matchingAvailableTroop = AllTroops.FirstOrDefault(t => t.TroopId == slot.TroopId);
            if (matchingAvailableTroop != null)
            {
                SelectedAvailableTroop = matchingAvailableTroop;
            }
        }
    }

    /// <summary>
    /// The toolkit calls this only when the selected troop actually changes; choosing another troop
    /// cancels a pending replacement.
    /// </summary>
    partial void OnSelectedAvailableTroopChanged(SelectableTroopViewModel value)
    {
        IsReplaceMode = false;
        OnPropertyChanged(nameof(HasSelectedTroop));
        OnPropertyChanged(nameof(IsSelectedTroopUnlocked));
        OnPropertyChanged(nameof(IsSelectedTroopLocked));
        OnPropertyChanged(nameof(IsSelectedTroopInActiveTeam));
    }

    /// <summary>
    /// Moves `amount` points from one other filled slot to the target so the total stays the same.
    /// Example: A=50, B=30, C=20 with no earlier change; adding 10 to A takes it from B, giving
    /// 60/20/20, and a later +10 on B skips A as the last changed slot and takes from C, giving
    /// 60/30/10.
    /// </summary>
    public void AdjustPercentage(PlayerTroopAllocationViewModel target, int amount)
    {
        if (target is null) return;
        var activeOnes = ActiveTroops.Where(t => !t.IsEmpty).ToList();
        // With one filled slot or none there is nothing to balance against.
        if (activeOnes.Count <= 1) return;

        int newVal = target.Percentage + amount;
        // The change is rejected when the target would leave the 0 to 100 range.
        if (newVal < 0 || newVal > 100) return;

        var others = activeOnes.Where(t => t != target).ToList();
        PlayerTroopAllocationViewModel targetToDecrement = null;
        
        // Raising the target needs a donor above 0, lowering it needs a receiver below 100; the
        // last changed slot is used only if no other slot fits.
        if (amount > 0)
        {
            targetToDecrement = others.FirstOrDefault(t => t != _lastModifiedSlot && t.Percentage > 0);
            if (targetToDecrement == null) targetToDecrement = others.FirstOrDefault(t => t.Percentage > 0);
        }
        else
        {
            targetToDecrement = others.FirstOrDefault(t => t != _lastModifiedSlot && t.Percentage < 100);
            if (targetToDecrement == null) targetToDecrement = others.FirstOrDefault(t => t.Percentage < 100);
        }

        // If no slot can balance the change, neither percentage is changed.
        if (targetToDecrement != null)
        {
            target.Percentage += amount;
            targetToDecrement.Percentage -= amount;
            _lastModifiedSlot = target;
        }
    }

    private void RedistributePercentages()
    {
        var activeOnes = ActiveTroops.Where(t => !t.IsEmpty).ToList();
        if (activeOnes.Count == 0) return;

        // Integer split with the remainder given one point at a time to the first slots, e.g.
        // three filled slots give 34, 33 and 33, and two give 50 and 50.
        int baseVal = 100 / activeOnes.Count;
        int remainder = 100 % activeOnes.Count;

        for (int i = 0; i < activeOnes.Count; i++)
        {
            activeOnes[i].Percentage = baseVal + (i < remainder ? 1 : 0);
        }
        // Empty slots are set to 0 so they never hold part of the total.
        foreach (var t in ActiveTroops.Where(t => t.IsEmpty)) t.Percentage = 0;
    }

    [RelayCommand]
    private async Task EquipArmyAsync()
    {
        // Stops repeated taps from starting a second save while one is running; each exit path
        // below resets the flag.
        if (IsEquipping) return; // Debounce
        IsEquipping = true;

        var player = _gameState.CurrentPlayer;
        if (player != null)
        {
            // Only filled slots are saved, and the player's list is replaced before the server
            // call, so it holds the new team even if the save fails.
            player.ActiveTroops = ActiveTroops.Where(t => !t.IsEmpty).Select(t => new PlayerTroopAllocation
            {
                TroopId = t.TroopId,
                Percentage = t.Percentage
            }).ToList();

            try 
            {
                bool success = await _apiClient.UpdateTroopAllocationsAsync(_gameState.Token, player.ActiveTroops);
                if (!success)
                {
                    // On a failed save or an exception the page stays open and no navigation
                    // happens.
                    await Application.Current.MainPage.DisplayAlert("خطا", "ذخیره نیروها در سرور با خطا مواجه شد.", "باشه");
                    IsEquipping = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.DisplayAlert("خطا", "خطای غیرمنتظره: " + ex.Message, "باشه");
                IsEquipping = false;
                return;
            }
        }

        // Navigation back happens only after a successful save, or right away when no player is
        // loaded.
        IsEquipping = false;
        // Navigate back
        await Services.NavigationHelper.GoBackAsync();
    }

    [RelayCommand]
    private void ShowInfo()
    {
        IsInfoModalVisible = true;
    }

    [RelayCommand]
    private void CloseInfoModal()
    {
        IsInfoModalVisible = false;
    }
}
