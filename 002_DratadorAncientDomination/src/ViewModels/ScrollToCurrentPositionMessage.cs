namespace Dratador.AncientDomination.ViewModels;

/// <summary>
/// Message sent to notify the UI to scroll the leaderboard to the current user position.
/// </summary>
public class ScrollToCurrentPositionMessage
{
}
