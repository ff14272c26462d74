namespace Dratador.AncientDomination.Common;

/// <summary>
/// None means the level grants nothing on that track.
/// </summary>
public enum RewardType
{
    None,
    Coin,
    Gem,
    Chest,
    Hero // پاداش جدیدی برای معرفی قهرمان
}
