/*
 * Builds an end-of-match summary for one viewer from a finished GameMatch. The constructor works
 * out which side the given player id is on, then copies names, avatars and statistics for that
 * side and the other side, and fixes the rewards. The display properties (message, icon, gradient
 * stops and per-stat colors) are expression-bodied, so they are recomputed from the stored values
 * on every read. ResultTitle also serves as the key those switches match, so they follow whichever
 * of the two title strings the constructor picked.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Graphics;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Helpers;
namespace Dratador.AncientDomination;

public class GameResultsViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// True only when the match status names this viewer's side as winner; any other status leaves
    /// it false and selects the losing title.
    /// </summary>
    public bool IsWin { get; private set; }
    public string ResultTitle { get; set; }
    public Color ResultColor { get; set; }

    // اطلاعات بازیکن
    public string PlayerName { get; set; }
    public string PlayerAvatar { get; set; }

    // اطلاعات حریف
    public string OpponentName { get; set; }
    public string OpponentAvatar { get; set; }

    // آمار
    public int PlayerAttacks { get; set; }
    public int OpponentAttacks { get; set; }
    public int PlayerTroopsLost { get; set; }
    public int OpponentTroopsLost { get; set; }
    public int PlayerTroopsDefeated { get; set; }
    public int OpponentTroopsDefeated { get; set; }
    public int PlayerProvincesCaptured { get; set; }
    public int OpponentProvincesCaptured { get; set; }
    public int PlayerProvincesLost { get; set; }
    public int OpponentProvincesLost { get; set; }
    public int TotalTurns { get; set; }

    // پاداش و امتیاز
    public int PlayerScore { get; set; }
    public int PlayerCoinsEarned { get; set; }

    // لیگ
    public bool IsLeagueMatch { get; set; }
    public int LeagueMedalsEarned { get; set; }

    /// <summary>
    /// The fallback arm applies only if ResultTitle is later given other text through its public
    /// setter, since the constructor assigns one of the two matched titles.
    /// </summary>
    public string ResultMessage
    {
        get
        {
            return ResultTitle switch
            {
                "پیروزی" => "امپراتوری شما جهان را به زانو درآورد! نام شما در تاریخ جاودانه شد.",
                "شکست" => "امپراتوری فروپاشید... اما خاکسترهای آن نوید تولدی دوباره را می‌دهد.",
                _ => "نبرد با خونریزی بسیار به پایان رسید، اما هیچکس پیروز میدان نبود."
            };
        }
    }

    public string ResultIcon => ResultTitle switch
    {
        "پیروزی" => "\uE97F",
        "شکست" => "\uEAA1",
        _ => "\uE97D",
    };

    public string ResultGradientStart => ResultTitle switch
    {
        "پیروزی" => "#1A3A1A",
        "شکست" => "#3A1A1A",
        _ => "#1A1A3A",
    };

    public string ResultGradientEnd => ResultTitle switch
    {
        "پیروزی" => "#0A1A0A",
        "شکست" => "#1A0A0A",
        _ => "#0A0A1A",
    };

    /// <summary>
    /// Each stat gets two colors from the same pair of values in swapped order, so the two sides
    /// are judged against each other; the last argument says whether a higher count is favourable.
    /// </summary>
    public Color PlayerAttacksColor => GetStatColor(PlayerAttacks, OpponentAttacks, true);
    public Color OpponentAttacksColor => GetStatColor(OpponentAttacks, PlayerAttacks, true);
    public Color PlayerCapturedColor => GetStatColor(PlayerProvincesCaptured, OpponentProvincesCaptured, true);
    public Color OpponentCapturedColor => GetStatColor(OpponentProvincesCaptured, PlayerProvincesCaptured, true);
    public Color PlayerDefeatedColor => GetStatColor(PlayerTroopsDefeated, OpponentTroopsDefeated, true);
    public Color OpponentDefeatedColor => GetStatColor(OpponentTroopsDefeated, PlayerTroopsDefeated, true);
    /// <summary>
    /// Loss counts pass false, so the side with more provinces or troops lost gets the unfavourable
    /// color.
    /// </summary>
    public Color PlayerProvLostColor => GetStatColor(PlayerProvincesLost, OpponentProvincesLost, false);
    public Color OpponentProvLostColor => GetStatColor(OpponentProvincesLost, PlayerProvincesLost, false);
    public Color PlayerTroopsLostColor => GetStatColor(PlayerTroopsLost, OpponentTroopsLost, false);
    public Color OpponentTroopsLostColor => GetStatColor(OpponentTroopsLost, PlayerTroopsLost, false);

    /// <summary>
    /// Equal values get the tie color whatever the stat. For example, troops lost 5 vs 3 with
    /// isGoodStat false gives isBetter true and returns #CD5C5C, the same color a good stat gets
    /// when it is lower.
    /// </summary>
    private Color GetStatColor(int myValue, int enemyValue, bool isGoodStat)
    {
        if (myValue == enemyValue) return Color.FromArgb("#FFD700");
        bool isBetter = myValue > enemyValue;
        if (isGoodStat) return isBetter ? Color.FromArgb("#7FFF00") : Color.FromArgb("#CD5C5C");
        else return isBetter ? Color.FromArgb("#CD5C5C") : Color.FromArgb("#7FFF00");
    }

    public GameResultsViewModel(GameMatch finalGame, string myPlayerId)
    {
        // If myPlayerId matches neither player, this is false and the viewer is treated as
        // Player2.
        bool amIPlayer1 = finalGame.Player1.Id == myPlayerId;

        bool amIWinner = false;
        if (amIPlayer1 && finalGame.Status == GameStatus.Player1Won) amIWinner = true;
        else if (!amIPlayer1 && finalGame.Status == GameStatus.Player2Won) amIWinner = true;

        IsWin = amIWinner;

        ResultTitle = amIWinner ? "پیروزی" : "شکست";
        ResultColor = amIWinner ? Color.FromArgb("#FFD700") : Color.FromArgb("#FF6B6B");

        var me = amIPlayer1 ? finalGame.Player1 : finalGame.Player2;
        PlayerName = me.Name;
        // The avatar falls back in order: a non-blank DisplayAvatar, then the faction's
        // ImageSource from GameDataRegistry, then icon.png when the faction is not registered.
        PlayerAvatar = !string.IsNullOrWhiteSpace(me.DisplayAvatar)
            ? me.DisplayAvatar
            : (GameDataRegistry.Factions.TryGetValue(me.Faction, out var myFaction) ? myFaction.ImageSource : "icon.png");

        var opponent = amIPlayer1 ? finalGame.Player2 : finalGame.Player1;
        // Only the opponent's name passes through BotHelper.GetBotName, given both name and id.
        OpponentName = BotHelper.GetBotName(opponent.Name, opponent.Id);
        OpponentAvatar = !string.IsNullOrWhiteSpace(opponent.DisplayAvatar)
            ? opponent.DisplayAvatar
            : (GameDataRegistry.Factions.TryGetValue(opponent.Faction, out var oppFaction) ? oppFaction.ImageSource : "icon.png");

        var myStats = amIPlayer1 ? finalGame.Stats.Player1Stats : finalGame.Stats.Player2Stats;
        var opStats = amIPlayer1 ? finalGame.Stats.Player2Stats : finalGame.Stats.Player1Stats;

        PlayerAttacks = myStats.AttacksMade;
        OpponentAttacks = opStats.AttacksMade;
        PlayerTroopsLost = myStats.TroopsLost;
        OpponentTroopsLost = opStats.TroopsLost;
        PlayerTroopsDefeated = myStats.TroopsDefeated;
        OpponentTroopsDefeated = opStats.TroopsDefeated;
        PlayerProvincesCaptured = myStats.ProvincesCaptured;
        OpponentProvincesCaptured = opStats.ProvincesCaptured;
        PlayerProvincesLost = myStats.ProvincesLost;
        OpponentProvincesLost = opStats.ProvincesLost;

        TotalTurns = finalGame.TurnCount;
        IsLeagueMatch = finalGame.IsLeagueMatch;

        // محاسبه مدال لیگ
        if (IsLeagueMatch)
        {
            // Medals use the same CalculateMatchPoints arguments as the score below. They are
            // computed whenever IsLeagueMatch is set, even for a match that is also friendly.
            LeagueMedalsEarned = Dratador.AncientDomination.Common.GameLogicHelper.CalculateMatchPoints(
                amIWinner, PlayerTroopsDefeated, PlayerTroopsLost, TotalTurns, false, false);
        } else
        {
            LeagueMedalsEarned = 0;
        }

        // نکته: در بازی‌های لیگی و دوستانه امتیازی کسب نمی‌شود!
        if (finalGame.IsFriendly)
        {
            // Only a match that is neither friendly nor league reaches the else branch and earns
            // score and coins.
            PlayerScore = 0;
            PlayerCoinsEarned = 0; // در بازی‌های دوستانه کوینی نیست
        } else if (finalGame.IsLeagueMatch)
        {
            PlayerScore = 0;
            PlayerCoinsEarned = 0;
        } else
        {
            PlayerScore = Dratador.AncientDomination.Common.GameLogicHelper.CalculateMatchPoints(amIWinner, PlayerTroopsDefeated, PlayerTroopsLost, TotalTurns, false, false);
            // A win here gives 50 coins and a loss gives 10.
            PlayerCoinsEarned = amIWinner ? 50 : 10;
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
}
