/*
 * Result of claiming a mission reward: message, coins, gems, chest type as text, next mission
 * number.
 */
namespace Dratador.AncientDomination.Common;

public class ClaimMissionRewardResponse
{
    public string Message { get; set; }
    public int RewardCoins { get; set; }
    public int RewardGems { get; set; }
    public string RewardChestType { get; set; }
    public int NextMissionSequence { get; set; }
}
