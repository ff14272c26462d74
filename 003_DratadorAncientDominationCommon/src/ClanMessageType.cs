namespace Dratador.AncientDomination.Common;

/// <summary>
/// Explicit values keep stored chat messages stable.
/// </summary>
public enum ClanMessageType
{
    Text = 0,
    DonationRequest = 1, // درخواست کمک
    CoinRequest = 2,     // درخواست طلا
    BattleRequest = 3,   // درخواست شرکت در جنگ یا هماوردی
    SystemEvent = 4      // مثلاً "محمد به قبیله پیوست"
}
