namespace Dratador.AncientDomination.Common;

// ============================================================================
// ============================ ENUMS =========================================
// ============================================================================

public enum ClanRole
{
    /// <summary>
    /// Values rise with authority. Keep that order if rank comparisons use them.
    /// </summary>
    Member = 0,
    Elder = 1,      // ریش سفید
    CoLeader = 2,   // معاون فرمانده
    Leader = 3      // فرمانده (سردار)
}

/// <summary>
/// Explicit values keep stored settings stable.
/// </summary>
public enum ClanJoinSetting
{
    Open = 0,       // آزاد، هر کسی بدون تایید ادمین وارد می‌شود
    InviteOnly = 1, // فقط با تایید ادمین
    Closed = 2      // تمام شده، کسی وارد نمی‌شود
}

public enum ClanLogo
{
    /// <summary>
    /// GetEmoji maps each member. A new member shows the shield until it is added there.
    /// </summary>
    Lion = 0,
    Eagle = 1,
    Dragon = 2,
    Wolf = 3,
    Bear = 4,
    Hawk = 5,
    Tiger = 6,
    Phoenix = 7,
    Serpent = 8,
    Scorpion = 9
}
