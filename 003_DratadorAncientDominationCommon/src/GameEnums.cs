namespace Dratador.AncientDomination.Common;

/// <summary>
/// None is 0, so an unset value is distinct from Persia.
/// </summary>
public enum FactionType
{
    None = 0,
    Persia = 1,
    Rome = 2,
    Egypt = 3,
    Greece = 4,
}

public enum TroopType
{
    Infantry,
    Cavalry
}

/// <summary>
/// Province owner in a match. This is a separate enum from FactionType.
/// </summary>
public enum Faction
{
    Neutral,
    Player1,
    Player2
}

public enum GameStatus
{
    InProgress,
    Player1Won,
    Player2Won,
    Draw
}

/// <summary>
/// ActionLogEntry.Type uses these values.
/// </summary>
public enum ActionType
{
    Attack,
    Support,
    Skip
}

public enum FactionAbilityType
{
    None,
    ExtraGoldExtraction,      // استخراج طلای بیشتر برای فدک
    ExtraTroopsPerTurn,       // افزایش تولید نیروی پیاده‌نظام
    AlwaysPositiveLuck,       // همیشه بخت و اقبال مثبت برای سپاهیان
    AlwaysNegetiveEnemyLuck   // همیشه بخت و اقبال منفی برای دشمن
}

/// <summary>
/// Starts at 1. A default of 0 is not a named rarity.
/// </summary>
public enum HeroRarity
{
    Noble = 1,     // نجیب زاده (رایگان)
    Commander = 2, // فرمانده (Common)
    Emperor = 3,   // امپراطور (Rare)
    Legend = 4     // افسانه (Epic)
}

/// <summary>
/// Values are explicit, so keys in HeroLevels and HeroTokens stay stable when members are added.
/// </summary>
public enum HeroType
{
    None = -1, // no hero: a match state update that carries none keeps the one known
    Agrippina = 0,
    AlexanderTheGreat = 1,
    Artemisia = 2,
    Olympias = 3,
    Artystone = 4,
    Atossa = 5,
    Augustus = 6,
    Cleopatra = 7,
    Cyrus = 8,
    Darius = 9,
    JuliusCaesar = 10,
    Leonidas = 11,
    LiviaDrusilla = 12,
    Nefertiti = 13,
    Ramses2 = 14,
    Thutmose3 = 15,
}

public enum HeroAbilityType
{
    AttackBoost,            // بونوس ثابت قدرت حمله برای سپاهیان ناوگان
    DefenseBoost,           // بونوس ثابت قدرت دفاع در مناطق خط مقدم
    ExtraGoldExtraction,    // استخراج مستمر طلا در هر نوبت از بارگاه
    PositiveLuckBoost,      // تقویت بخت و اقبال در حالت تهاجمی (حمله/دفاع)
    NegativeEnemyLuck,      // تضعیف بخت و اقبال قهرمان حریف در میدان نبرد
    ExtraTroopsPerInterval, // تولید هر چند نوبت یکبار جمعیت نظام اضافی
    CheaperWallUpgrade,     // تخفیف در هزینه ارتقای انواع دژهای دفاعی
    CheaperTroops,          // تخفیف در هزینه خرید سریع سرباز از پایتخت
    CapitalDefenseBonus,    // بونوس ثابت قدرت دفاع و مقاومت پایتخت
    NoMoraleDrop            // عدم کاهش روحیه سپاهیان در زمان شکست روحانی یا ناگهانی
}
