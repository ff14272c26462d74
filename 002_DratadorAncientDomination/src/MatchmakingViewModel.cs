/*
 * Holds matchmaking screen state for binding. Player fields are read live from the shared
 * GameState's CurrentPlayer, while opponent fields and the searching flag are stored locally.
 * Every setter raises PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Dratador.AncientDomination.State;

namespace Dratador.AncientDomination;

public class MatchmakingViewModel : INotifyPropertyChanged
{
    private readonly GameState gameState;
    private string _opponentId = string.Empty;
    private string _opponentEmpireName = string.Empty;
    private string _opponentEmpireAvatar = string.Empty;
    /// <summary>
    /// Starts true, so the view shows the searching state until this is set false.
    /// </summary>
    private bool _isSearching = true;

    public event PropertyChangedEventHandler? PropertyChanged;

    public MatchmakingViewModel(GameState gameState)
    {
        this.gameState = gameState;
    }

    public string PlayerId
    {
        get => gameState.CurrentPlayer.Id;
        // The assigned value is discarded; assigning anything only raises a notification so that
        // bindings re-read CurrentPlayer.
        set => OnPropertyChanged();
    }

    public string OpponentId
    {
        get => _opponentId;
        set { _opponentId = value; OnPropertyChanged(); }
    }

    public string PlayerEmpireName
    {
        get => gameState.CurrentPlayer.Name;
        set => OnPropertyChanged();
    }

    public string PlayerEmpireAvatar
    {
        get => gameState.CurrentPlayer.DisplayAvatar;
        // Also notifies HasPlayerAvatar, because that derived property raises no notification of
        // its own.
        set { OnPropertyChanged(); OnPropertyChanged(nameof(HasPlayerAvatar)); }
    }

    public string OpponentEmpireName
    {
        get => _opponentEmpireName;
        set { _opponentEmpireName = value; OnPropertyChanged(); }
    }

    public string OpponentEmpireAvatar
    {
        get => _opponentEmpireAvatar;
        set { _opponentEmpireAvatar = value; OnPropertyChanged(); OnPropertyChanged(nameof(HasOpponentAvatar)); }
    }

    /// <summary>
    /// IsNullOrEmpty treats a whitespace-only avatar as present.
    /// </summary>
    public bool HasPlayerAvatar => !string.IsNullOrEmpty(PlayerEmpireAvatar);

    public bool HasOpponentAvatar => !string.IsNullOrEmpty(OpponentEmpireAvatar);

    public bool IsSearching
    {
        get => _isSearching;
        set { _isSearching = value; OnPropertyChanged(); }
    }

    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
