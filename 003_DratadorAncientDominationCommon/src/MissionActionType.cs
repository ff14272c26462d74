/*
 * Actions that count toward missions and tutorial steps. Each name has a fixed number, 0 to 19, so
 * a stored integer maps to the same action whatever the declaration order; PascalCase and
 * snake_case names sit side by side.
 */
namespace Dratador.AncientDomination.Common;

public enum MissionActionType
{
    OnlineBattle = 0,
    win_online_battle = 1,
    play_online_battle = 2,
    lose_online_battle = 3,
    LeagueBattle = 4,
    win_league_battle = 5,
    play_league_battle = 6,
    lose_league_battle = 7,
    DonateToAlliance = 8,
    JoinAlliance = 9,
    OpenDailyGift = 10,
    BuyShopChest = 11,
    OpenChest = 12,
    OpenShop = 13,
    OpenLeague = 14,
    OpenMissions = 15,
    OpenAlliance = 16,
    OpenArmory = 17,
    // Tutorial action types
    CompleteTutorialStep = 18,
    NextDialog = 19
}
