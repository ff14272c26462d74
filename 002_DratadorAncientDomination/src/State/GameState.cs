/*
 * Holds shared session data: the base map provinces, cached progression levels, and the login
 * token and current player.
 */
namespace Dratador.AncientDomination.State;

using Dratador.AncientDomination.Common;

public class GameState
{
    public List<Province> BaseMapProvinces { get; set; } = new List<Province>();
    public List<ProgressionLevel> CachedProgressionLevels { get; set; } = new List<ProgressionLevel>();

    public string Token { get; set; } = null!;
    public PlayerProfile? CurrentPlayer { get; set; } = null;
    /// <summary>
    /// True only when a player profile is set and the token is non-null and non-empty.
    /// </summary>
    public bool IsLoggedIn => CurrentPlayer != null && !string.IsNullOrEmpty(Token);
}
