namespace Dratador.AncientDomination.Common;

/// <summary>
/// Snapshot of a match sent to clients after each turn or action.
/// </summary>
public class GameMatchStateDto
{
    public string Id { get; set; }
    public bool IsLeagueMatch { get; set; }
    public GameStatus Status { get; set; }
    public int TurnCount { get; set; }
    public Faction CurrentTurn { get; set; }
    public DateTime TurnStartedAt { get; set; }
    /// <summary>
    /// Null when no action has been logged yet.
    /// </summary>
    public ActionLogEntry? LastActionLog { get; set; }
    /// <summary>
    /// Null when no AI move has been made yet.
    /// </summary>
    public AiMoveResult? LastAiMove { get; set; }
    public GameStats Stats { get; set; }
    public List<ProvinceStateDto> Provinces { get; set; }
    public PlayerProfile Player1 { get; set; }
    public PlayerProfile Player2 { get; set; }
}

public class ProvinceStateDto
{
    public int Id { get; set; }
    /// <summary>
    /// Sum of all troop counts in the province. Computed from Troops rather than stored, so it
    /// cannot drift from the per-troop counts.
    /// </summary>
    public int TotalTroops => Troops?.Values.Sum() ?? 0;
    public int Gold { get; set; }
    public int Miners { get; set; }
    public Faction Faction { get; set; }
    public string Color { get; set; }
    public Dictionary<string, int> Troops { get; set; } = new();
}

/// <summary>
/// One row of a leaderboard with ready-made display values.
/// </summary>
public class LeaderboardEntry
{
    public int Rank { get; set; }
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string UniqueTag { get; set; } = string.Empty;
    
    private string _avatar = string.Empty;
    /// <summary>
    /// An empty avatar reads back as "avatar_01.png", yet DisplayAvatar reads the raw field and so
    /// still takes the hero-portrait path.
    /// </summary>
    public string Avatar 
    { 
        get => string.IsNullOrEmpty(_avatar) ? "avatar_01.png" : _avatar; 
        set => _avatar = value; 
    }

    public string DisplayAvatar 
    { 
        get 
        { 
            // "default_avatar.png" counts as no avatar, the same as empty or null.
            var rawAvatar = (string.IsNullOrEmpty(_avatar) || _avatar == "default_avatar.png") ? "default_avatar.png" : _avatar;
            
            if (string.IsNullOrEmpty(_avatar) || _avatar == "default_avatar.png")
            {
                // Without an avatar, the hero's portrait is shown when the hero is registered.
                if (GameDataRegistry.Heroes.TryGetValue(HeroType, out var heroInfo))
                {
                    return heroInfo.PortraitImageSource;
                }
            }

            // Bare file names are resolved under the local "heros" folder; values that hold a path
            // separator are returned as they are.
            if (!string.IsNullOrEmpty(GameConfig.LocalResourceBasePath) && !rawAvatar.Contains("/") && !rawAvatar.Contains("\\"))
            {
                return System.IO.Path.Combine(GameConfig.LocalResourceBasePath, "heros", rawAvatar); 
            }

            return rawAvatar; 
        } 
    }

    public HeroType HeroType { get; set; } = HeroType.Cyrus;
    public int Wins { get; set; }
    public long TotalScore { get; set; }
    public bool IsMe { get; set; }

    // Tiered colour rules:
    //   Rank 1      → Gold   ($FFD700)
    //   Rank 2      → Silver ($C0C0C0)
    //   Rank 3      → Bronze ($CD7F32)
    //   All others  → Standard border
    public string RankBorderColor
        => Rank switch
        {
            1 => "#FFD700",   // Gold
            2 => "#C0C0C0",   // Silver
            3 => "#CD7F32",   // Bronze
            _ => IsMe ? "#4CAF50" : "#3A3A5A"
        };

    /// <summary>
    /// Colors are ARGB hex; the player's own row uses a translucent green tint.
    /// </summary>
    public string RowBackgroundColor
        => IsMe ? "#304CAF50" : "#E62A2A4A";

    /// <summary>
    /// The top three get medal emoji; other ranks show the number.
    /// </summary>
    public string RankDisplay
        => Rank switch { 1 => "🥇", 2 => "🥈", 3 => "🥉", _ => Rank.ToString() };

    // Rank badge background: Gold/Silver/Bronze colors for podium, dark for others.
    public string RankBadgeColor
        => Rank switch
        {
            1 => "#B8860B",  // Dark goldenrod (readable text on dark bg)
            2 => "#708090",  // Slate gray
            3 => "#8B4513",  // Saddle brown
            _ => "#2E2E4E"
        };
}
