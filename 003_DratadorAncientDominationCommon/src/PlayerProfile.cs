using MongoDB.Bson.Serialization.Attributes;
using System.Text.Json.Serialization;

namespace Dratador.AncientDomination.Common;

/// <summary>
/// Persisted player document. Unknown stored fields are ignored, which lets removed fields stay in
/// old records.
/// </summary>
[BsonIgnoreExtraElements]
public class PlayerProfile
{
    public string Id { get; set; } = string.Empty;

    public string UniqueTag { get; set; } = string.Empty; // شماره سریال همسان

    public string Token { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string BazaarAccountId { get; set; } = string.Empty;

    public string Avatar { get; set; } = string.Empty;

    public string? ClanId { get; set; } // ارتباط با شماره خانه‌ی قبیله

    public string? Mobile { get; set; }

    public bool VerifiedByEhrazkon { get; set; } = false;

    public int Coins { get; set; } = 50; // طلای اولیه برای خرید صندوق

    public int Gold { get; set; } = 0;   // طلای درونی سیستم برای ارتش و قهرمان‌ها

    public int Gems { get; set; } = 0;   // سنگ‌های گرانبها

    // مشخصات بازیکن مقابل (AI یا انسان)
    public WallType WallType { get; set; } = WallType.Wooden;

    public bool IsBot { get; set; } = false;

    public AiScenario AiScenario { get; set; } = AiScenario.Standard;

    /// <summary>
    /// Reads the older "IsAI" element into IsBot. The setter only ever turns IsBot on, so a stored
    /// false never clears a true value.
    /// </summary>
    [BsonElement("IsAI")]
    private bool LegacyIsAI
    {
        get => IsBot;
        set
        {
            if (value)
                IsBot = true;
        }
    }

    public int Loyalty { get; set; } = 0; // وفاداری بازیکن به امپراتوری
    public AiDifficultyLevel AiLevel { get; set; } = AiDifficultyLevel.Tactical;

    public int HeroProvinceId { get; set; }

    // ----------------------------------------------------------------
    // ویژگی‌های جدید قهرمان امپراتوری (Emperor Hero System)
    // ----------------------------------------------------------------

    // قهرمان فعلی بازیکن
    public FactionType Faction { get; set; } = FactionType.Persia;

    /// <summary>
    /// Derived from the Faction registry and never stored. An unregistered faction shows a
    /// placeholder label.
    /// </summary>
    [JsonIgnore]
    [BsonIgnore]
    public string FactionName
    {
        get
        {
            if (!GameDataRegistry.Factions.TryGetValue(Faction, out var info))
                return "نامشخص";

            return info.FarsiName;
        }
    }

    [JsonIgnore]
    [BsonIgnore]
    public string FactionIcon
    {
        get
        {
            // An unregistered faction yields an empty icon rather than null.
            if (!GameDataRegistry.Factions.TryGetValue(Faction, out var info))
                return "";

            return info.Icon;
        }
    }

    public HeroType HeroType { get; set; } = HeroType.Cyrus;

    /// <summary>
    /// Looked up from the hero registry on each read. Neither JSON nor Bson stores it.
    /// </summary>
    [JsonIgnore]
    [BsonIgnore]
    public string HeroName
    {
        get
        {
            if (!GameDataRegistry.Heroes.TryGetValue(HeroType, out var info))
                return "نامشخص";

            return info.Name;
        }
    }

    [JsonIgnore]
    [BsonIgnore]
    public string DisplayAvatar
    {
        // Resolution order is hero portrait when Avatar is empty, then a local path for bare file
        // names, then Avatar as given.
        get
        {
            // ۱. اگر آواتار اختصاصی در دیتابیس نداشت، تصویر پرتره‌ی قهرمان را بده
            if (string.IsNullOrEmpty(Avatar))
            {
                if (GameDataRegistry.Heroes.TryGetValue(HeroType, out var info))
                {
                    return info.PortraitImageSource;
                }
                return "default_avatar.png";
            }

            // ۲. اگر مسیر تصاویر تعریف شده و آواتار فقط نام فایل بود (بدون اسلش)
            if (!string.IsNullOrEmpty(GameConfig.LocalResourceBasePath) &&
                !Avatar.Contains("/") && !Avatar.Contains("\\"))
            {
                // Any value containing a slash or backslash is treated as a full path or URL and
                // returned unchanged.
                return Path.Combine(GameConfig.LocalResourceBasePath, "heros", Avatar);
            }

            // ۳. در غیر این صورت همان آدرس کامل (URL) را برگردان
            return Avatar;
        }
    }

    public bool IsHeroAlive { get; set; } = true;

    // مجموعه قهرمان‌های این بازیکن
    private List<HeroType> _unlockedHeroes = [HeroType.Cyrus];
    /// <summary>
    /// Never null. Assigning null, as a missing field may do, resets the list to Cyrus only.
    /// </summary>
    public List<HeroType> UnlockedHeroes
    {
        get => _unlockedHeroes;
        set => _unlockedHeroes = value ?? [HeroType.Cyrus];
    }

    // سطح هر قهرمان (مثلا: کوروش کبیر -> سطح 3، آلکساندر -> سطح 1)
    [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<HeroType, int> HeroLevels { get; set; } = [];

    // تعداد قطعات مورد نیاز(توکن) برای ارتقای هر قهرمان (چهره‌ها)
    [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<HeroType, int> HeroTokens { get; set; } = [];

    // پشمارنده برای محاسبه شانس تضمین‌شده صندوق (Pity Timer)
    [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<string, int> ChestPityCounters { get; set; } = [];

    /// <summary>
    /// Starts empty. Chest state lives per item.
    /// </summary>
    public List<Chest> Chests { get; set; } = [];

    //----------------------------------------------------------------

    // ویژگی‌های قبلی
    public List<string> UnlockedTroops { get; set; } = [];

    [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<string, int> TroopLevels { get; set; } = [];

    [BsonDictionaryOptions(MongoDB.Bson.Serialization.Options.DictionaryRepresentation.ArrayOfDocuments)]
    public Dictionary<string, int> TroopCards { get; set; } = [];

    public List<PlayerTroopAllocation> ActiveTroops { get; set; } = [];

    /// <summary>
    /// An empty string means the player was not referred.
    /// </summary>
    public string ReferredBy { get; set; } = string.Empty;
    public List<string> InvitedPlayerNames { get; set; } = [];

    public int Wins { get; set; }
    public int Losses { get; set; }

    // ----------------------------------------------------------------
    // سیستم کاپ و لیگ قبیله‌ای (Cup & League System)
    // ----------------------------------------------------------------

    // صفر واقعی کاپ (امتیاز تجربه) - لول از این محاسبه می‌شود
    private int _totalScore = 0;
    /// <summary>
    /// TotalScore is the only stored progression value. Level and CampCapacity derive from it.
    /// </summary>
    public int TotalScore
    {
        get => _totalScore;
        set => _totalScore = value;
    }

    // لول بازیکن به صورت محاسباتی از روی صفر کاپ
    public int Level
    {
        // Always recomputed from score. The empty setter lets serializers assign a stored value,
        // which is discarded.
        get => GameLogicHelper.CalculateLevelFromScore(_totalScore);
        set { }
    }

    // ظرفیت پایگاه بر اساس لول به صورت محاسباتی
    public int CampCapacity
    {
        // Follows Level. Writes are ignored for the same reason as Level.
        get => GameLogicHelper.CalculateCampCapacity(Level);
        set { }
    }

    // امتیاز جداگانه در لیگ هفتگی
    public int LeaguePoints { get; set; } = 0;

    // تعداد بازی‌های انجام شده در هفته جاری
    public int LeagueMatchesPlayed { get; set; } = 0;

    // پاداش دریافت نشده پایان هفته لیگ (طلا)
    public int PendingLeagueRewardCoins { get; set; } = 0;

    // رتبه بازیکن در لیگ پایان هفته قبل
    public int PendingLeagueRank { get; set; } = 0;

    // تاریخچه آخرین دریافت صندوق‌های رایگان
    public DateTime? LastDailyChestClaimTime { get; set; }
    public DateTime? LastDailyGemsClaimTime { get; set; }
    public DateTime? LastAdChestClaimTime { get; set; }
    public DateTime? LastAdGemsClaimTime { get; set; }

    // اعتبار پاس ویژه ویژه (VIP) و تاریخ انقضا
    public bool IsVip { get; set; } = false;
    public DateTime? VipExpiryDate { get; set; }

    /// <summary>
    /// Needs IsVip. A missing expiry date means the pass never expires. The comparison uses UTC, so
    /// VipExpiryDate must be stored in UTC.
    /// </summary>
    [JsonIgnore]
    [BsonIgnore]
    public bool HasVipPass => IsVip && (!VipExpiryDate.HasValue || VipExpiryDate.Value > DateTime.UtcNow);

    // مراحل ثبت نام شده توسط بازیکن (جلوگیری از تکرار پاداش)
    public List<int> ClaimedProgressionLevels { get; set; } = [];

    /// <summary>
    /// Tracks VIP rewards separately from normal rewards so each track can be claimed once per
    /// level.
    /// </summary>
    public List<int> ClaimedPremiumProgressionLevels { get; set; } = [];

    // ----------------------------------------------------------------
    // سیستم ماموریت داینامایت
    // ----------------------------------------------------------------

    // شماره ماموریتی که بازیکن در حال انجام آن است
    public int CurrentMissionSequence { get; set; } = 1;

    // لیست پیشرفت ماموریت فعلی
    public List<MissionTaskProgress> CurrentMissionProgress { get; set; } = new();

    // استپ فعلی آموزش که کاربر در آن قرار دارد
    public int CurrentTutorialStepId { get; set; } = 1;

    public bool IsCurrentMissionRewardReady { get; set; }

    public bool IsTutorialRewardReady { get; set; }
    public QuestDefinition CurrentTutorialStep { get; set; }

}
