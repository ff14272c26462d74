/*
 * Keeps the game's catalog of factions, heroes, troops, walls, chests and quests, plus a few
 * economy numbers, as process-wide static state. GetDefaultData builds a built-in catalog keyed by
 * enum names as strings. While building it, private helpers fill derived label text and per-level
 * hero tables. Load takes such a document, parses the enum keys back, and replaces each collection
 * that the document supplies. Callers read the dictionaries directly, so they see whatever the
 * last Load installed.
 */
using System.Net;

namespace Dratador.AncientDomination.Common;

public static class GameDataRegistry
{
    /// <summary>
    /// Each dictionary starts empty and is replaced as a whole by Load, never merged. Troops alone
    /// has a public setter, so code outside this class can also swap it.
    /// </summary>
    public static Dictionary<FactionType, FactionInfo> Factions { get; private set; } = new();
    public static Dictionary<HeroType, HeroInfo> Heroes { get; private set; } = new();
    public static Dictionary<string, TroopInfo> Troops { get; set; } = new();
    public static Dictionary<WallType, WallInfo> Walls { get; private set; } = new();
    public static Dictionary<string, ChestInfo> Chests { get; private set; } = new();
    public static Dictionary<string, QuestDefinition> Quests { get; private set; } = new();
    /// <summary>
    /// 250 holds only until the first non-null Load, which overwrites it with the document's value
    /// without any check.
    /// </summary>
    public static int VipPassPrice { get; private set; } = 250;
    /// <summary>
    /// Zero until Load copies a value in. GetDefaultData supplies 100 here and 3600 for the
    /// cooldown.
    /// </summary>
    public static int MaxCoinRequestAmount { get; private set; }
    public static int CoinRequestCooldownSeconds { get; private set; }

    /// <summary>
    /// Installs a catalog document. A null collection in the document keeps the existing
    /// dictionary, while a non-null one replaces it entirely, so an empty collection clears that
    /// category.
    /// </summary>
    public static void Load(GameDataDoc doc)
    {
        // A null document leaves every collection and scalar exactly as it was.
        if (doc == null) return;

        if (doc.Factions != null)
            Factions = doc.Factions.ToDictionary(k => Enum.Parse<FactionType>(k.Key), v => v.Value);

        if (doc.Heroes != null)
            Heroes = doc.Heroes.ToDictionary(k => Enum.Parse<HeroType>(k.Key), v =>
            {
                // The assignment below changes the HeroInfo in place; it only compiles because
                // HeroInfo is a class. So the instance inside doc is altered too, and the same
                // object ends up in the registry.
                if (!string.IsNullOrEmpty(v.Value.Icon))
                {
                    string decoded = WebUtility.HtmlDecode(v.Value.Icon);
                    // Icons may arrive HTML-encoded. After decoding, anything longer than two
                    // UTF-16 code units, or still containing an entity marker, becomes the fixed
                    // fallback glyph. Example: a numeric entity for one astral-plane emoji decodes
                    // to a surrogate pair of length 2 and is kept. An emoji of two code units
                    // followed by a variation selector has length 3 and is replaced.
                    v.Value.Icon = (decoded.Length > 2 || decoded.Contains("&#")) ? "\uE946" : decoded;
                }
                return v.Value;
            });

        if (doc.Walls != null)
            Walls = doc.Walls.ToDictionary(k => Enum.Parse<WallType>(k.Key), v => v.Value);

        if (doc.Chests != null)
            Chests = doc.Chests.ToDictionary(k => k.Key, v => v.Value);

        if (doc.Quests != null)
            Quests = doc.Quests.ToDictionary(k => k.Key, v => v.Value);

        // Unlike the collections, the scalars are copied even when the document leaves them at
        // zero.
        MaxCoinRequestAmount = doc.MaxCoinRequestAmount;
        CoinRequestCooldownSeconds = doc.CoinRequestCooldownSeconds;
        // GetDefaultData never sets VipPassPrice, so loading its result replaces 250 with whatever
        // default the document type carries.
        VipPassPrice = doc.VipPassPrice;

        if (doc.Troops != null)
        {
            // Troops are loaded after the scalars. They get the same icon normalization as heroes,
            // and their TroopInfo instances are likewise modified in place.
            Troops = doc.Troops.ToDictionary(k => k.Key, v =>
            {
                if (!string.IsNullOrEmpty(v.Value.Icon))
                {
                    string decoded = WebUtility.HtmlDecode(v.Value.Icon);
                    v.Value.Icon = (decoded.Length > 2 || decoded.Contains("&#")) ? "\uE946" : decoded;
                }
                return v.Value;
            });
        }
    }

    /// <summary>
    /// Builds the built-in catalog in memory without touching the registry; callers pass the result
    /// to Load to install it. Quests and VipPassPrice are left unset. Troops is an empty
    /// dictionary, so loading this result clears any troops already held.
    /// </summary>
    public static GameDataDoc GetDefaultData()
    {
        int maxCoinReq = 100;
        int cooldown = 3600;

        // Chest keys equal their Id fields. The drop weights 60, 30, 10 and 0 sum to 100. The last
        // chest has weight 0, a hero drop chance of 100 and a pity threshold of 1.
        var chests = new Dictionary<string, ChestInfo>
        {
            ["chest_war_spoils"] = new() { Id = "chest_war_spoils", Name = "غنائم جنگی", ClosedImageUrl = "chest_war_spoils.jpg", UnlockTime = TimeSpan.FromMinutes(5), DropWeight = 60, Reward = new() { MinCoins = 10, MaxCoins = 30, MinGems = 0, MaxGems = 0, MinHeroTokens = 1, MaxHeroTokens = 5, HeroDropChance = 2.0, PityThreshold = 20, MinHeroes = 0, MaxHeroes = 1, DuplicateHeroTokenPercentage = 10.0 } },
            ["chest_caravan_tribute"] = new() { Id = "chest_caravan_tribute", Name = "خراج کاروان", ClosedImageUrl = "chest_caravan_tribute.jpg", UnlockTime = TimeSpan.FromMinutes(15), DropWeight = 30, Reward = new() { MinCoins = 30, MaxCoins = 80, MinGems = 1, MaxGems = 3, MinHeroTokens = 5, MaxHeroTokens = 15, HeroDropChance = 5.0, PityThreshold = 10, MinHeroes = 0, MaxHeroes = 1, DuplicateHeroTokenPercentage = 20.0 } },
            ["chest_imperial_treasury"] = new() { Id = "chest_imperial_treasury", Name = "گنجینه امپراتوری", ClosedImageUrl = "chest_imperial_treasury.jpg", UnlockTime = TimeSpan.FromMinutes(45), DropWeight = 10, Reward = new() { MinCoins = 100, MaxCoins = 250, MinGems = 5, MaxGems = 15, MinHeroTokens = 15, MaxHeroTokens = 40, HeroDropChance = 15.0, PityThreshold = 5, MinHeroes = 1, MaxHeroes = 2, DuplicateHeroTokenPercentage = 50.0 } },
            ["chest_heroic_destiny"] = new() { Id = "chest_heroic_destiny", Name = "صندوق سرنوشت", ClosedImageUrl = "chest_heroic_destiny.jpg", UnlockTime = TimeSpan.FromMinutes(60), DropWeight = 0, Reward = new() { MinCoins = 50, MaxCoins = 150, MinGems = 10, MaxGems = 30, MinHeroTokens = 20, MaxHeroTokens = 50, HeroDropChance = 100.0, PityThreshold = 1, MinHeroes = 1, MaxHeroes = 1, DuplicateHeroTokenPercentage = 50.0 } }
        };

        // Each hero's Ability is the same base trio passed to CreateLevels. Since level 1 uses a
        // multiplier of 1 and no base exceeds 100, Ability equals the level-1 entry. UnlockCost is
        // UnlockLevel times 1,000 in every entry. Three heroes start with IsEnabled false. Icons
        // here are raw; Load's normalization applies when this document is installed.
        var heroes = new Dictionary<HeroType, HeroInfo>
        {
            [HeroType.Cyrus] = new HeroInfo
            {
                Id = HeroType.Cyrus, Name = "کوروش کبیر", Faction = FactionType.Persia, Icon = "👑", Trait = "آزادگر ملل",
                Rarity = HeroRarity.Legend,
                Description = "بنیان‌گذار امپراتوری هخامنشی که با درایت و خردمندی مرزهای جهان را به هم پیوند داد. نام او لرزه بر اندام ستمگران می‌اندازد و منشور آزادی‌اش نویدبخش صلح برای تمام ملت‌هاست.",
                Ability = new HeroAbility { AttackPower = 30, DefencePower = 30, ChancePower = 10 },
                IsEnabled = true, UnlockLevel = 1, UnlockCost = 1_000,
                Levels = CreateLevels(HeroRarity.Legend, 30, 30, 10)
            },
            [HeroType.Augustus] = new HeroInfo
            {
                Id = HeroType.Augustus, Name = "اوگوستوس", Faction = FactionType.Rome, Icon = "🏛️", Trait = "بنیانگذار امپراتوری",
                Rarity = HeroRarity.Emperor,
                Description = "اولین امپراتور روم که با اراده‌ای پولادین از خاکسترهای جمهوری شکوهی جاودان بنا کرد. فرمان او قانون جهان و خشم او نابودی دشمنان است.",
                Ability = new HeroAbility { AttackPower = 25, DefencePower = 35, ChancePower = 15 },
                IsEnabled = true, UnlockLevel = 2, UnlockCost = 2_000,
                Levels = CreateLevels(HeroRarity.Emperor, 25, 35, 15)
            },
            [HeroType.Agrippina] = new HeroInfo
            {
                Id = HeroType.Agrippina, Name = "آگریپینا", Faction = FactionType.Rome, Icon = "🗡️", Trait = "سیاستمدار تیزبین",
                Rarity = HeroRarity.Commander,
                Description = "زنی جاه‌طلب و بی‌رحم که برای رسیدن به شکوه از هیچ مانعی نهراسید. دسیسه‌ها و نقشه‌های زیرکانه‌ی او لرزه بر ارکان قدرت می‌اندازد.",
                Ability = new HeroAbility { AttackPower = 20, DefencePower = 25, ChancePower = 40 },
                IsEnabled = true, UnlockLevel = 3, UnlockCost = 3_000,
                Levels = CreateLevels(HeroRarity.Commander, 20, 25, 40)
            },
            [HeroType.Artystone] = new HeroInfo
            {
                Id = HeroType.Artystone, Name = "آرتیستون", Faction = FactionType.Persia, Icon = "🌹", Trait = "فرمانده دیپلمات",
                Rarity = HeroRarity.Noble,
                Description = "شاهدخت دلاور و سوارکار بی‌رقیب که دوشادوش مردان جنگید. تیرهای کمان او قلب دشمنان را پیش از آنکه متوجه حضورش شوند، می‌شکافد.",
                Ability = new HeroAbility { AttackPower = 25, DefencePower = 30, ChancePower = 35 },
                IsEnabled = true, UnlockLevel = 4, UnlockCost = 4_000,
                Levels = CreateLevels(HeroRarity.Noble, 25, 30, 35)
            },
            [HeroType.Cleopatra] = new HeroInfo
            {
                Id = HeroType.Cleopatra, Name = "کلئوپاترا", Faction = FactionType.Egypt, Icon = "🐍", Trait = "ملکه دیپلماسی",
                Rarity = HeroRarity.Noble,
                Description = "آخرین فرعون مصر که با زیبایی خیره‌کننده و ذکاوت بی‌مانندش بزرگترین سرداران را به زانو درآورد. افسون او ضامن بقای امپراتوری نیل است.",
                Ability = new HeroAbility { AttackPower = 15, DefencePower = 20, ChancePower = 45 },
                IsEnabled = true, UnlockLevel = 5, UnlockCost = 5_000,
                Levels = CreateLevels(HeroRarity.Noble, 15, 20, 45)
            },
             [HeroType.Artemisia] = new HeroInfo
            {
                Id = HeroType.Artemisia, Name = "آرتمیسیا", Faction = FactionType.Greece, Icon = "⛵", Trait = "فرمانده دریاها",
                Rarity = HeroRarity.Commander,
                Description = "دریاسالار جسوری که ناوگانش موج‌های خروشان را به تسخیر درآورد. نبوغ جنگی او در نبردهای دریایی، کابوس بی‌پایان ناوگان‌های متخاصم است.",
                Ability = new HeroAbility { AttackPower = 40, DefencePower = 25, ChancePower = 15 },
                IsEnabled = true, UnlockLevel = 6, UnlockCost = 6_000,
                Levels = CreateLevels(HeroRarity.Commander, 40, 25, 15)
            },
            [HeroType.Darius] = new HeroInfo
            {
                Id = HeroType.Darius, Name = "داریوش بزرگ", Faction = FactionType.Persia, Icon = "📜", Trait = "معمار امپراتوری",
                Rarity = HeroRarity.Commander,
                Description = "شاهنشاهی که با اقتدار، نظم را به امپراتوری بازگرداند و معمار بناهای باشکوه است. در میدان نبرد، تدبیرش چون پتکی بر سر دشمنان فرود می‌آید.",
                Ability = new HeroAbility { AttackPower = 30, DefencePower = 40, ChancePower = 20 },
                IsEnabled = true, UnlockLevel = 7, UnlockCost = 7_000,
                Levels = CreateLevels(HeroRarity.Commander, 30, 40, 20)
            },
            [HeroType.Nefertiti] = new HeroInfo
            {
                Id = HeroType.Nefertiti, Name = "نفرتیتی", Faction = FactionType.Egypt, Icon = "☀️", Trait = "الهه نور",
                Rarity = HeroRarity.Commander,
                Description = "ملکه‌ی خورشید که با حضورش نوری تازه به مصر بخشید. در چهره‌ی پرغرور او اراده‌ای مستحکم برای رهبری و ایستادگی نهفته است.",
                Ability = new HeroAbility { AttackPower = 20, DefencePower = 20, ChancePower = 40 },
                IsEnabled = true, UnlockLevel = 8, UnlockCost = 8_000,
                Levels = CreateLevels(HeroRarity.Commander, 20, 20, 40)
            },
            [HeroType.Olympias] = new HeroInfo
            {
                Id = HeroType.Olympias, Name = "المپیاس", Faction = FactionType.Greece, Icon = "🔮", Trait = "ملکه نفوذ",
                Rarity = HeroRarity.Emperor,
                Description = "زنی که با خدایان سخن می‌گوید و با جادو و توطئه مسیر قدرت را هموار می‌سازد. خشم مارگونه‌ی او هر دشمنی را از صفحه روزگار محو می‌کند.",
                Ability = new HeroAbility { AttackPower = 25, DefencePower = 35, ChancePower = 35 },
                IsEnabled = true, UnlockLevel = 9, UnlockCost = 9_000,
                Levels = CreateLevels(HeroRarity.Emperor, 25, 35, 35)
            },
            [HeroType.Ramses2] = new HeroInfo
            {
                Id = HeroType.Ramses2, Name = "رامسس دوم", Faction = FactionType.Egypt, Icon = "🦁", Trait = "شیر میدان نبرد",
                Rarity = HeroRarity.Emperor,
                Description = "فرعون بزرگ و سازنده‌ی بناهای عظیم که با ارابه‌های جنگی‌اش حماسه‌ها آفرید. شجاعت بی‌کران او خورشید درخشان مصر در برابر تاریکی دشمنان است.",
                Ability = new HeroAbility { AttackPower = 45, DefencePower = 35, ChancePower = 10 },
                IsEnabled = false, UnlockLevel = 16, UnlockCost = 16_000,
                Levels = CreateLevels(HeroRarity.Emperor, 45, 35, 10)
            },
            [HeroType.LiviaDrusilla] = new HeroInfo
            {
                Id = HeroType.LiviaDrusilla, Name = "لیویا دروسیلا", Faction = FactionType.Rome, Icon = "⚖️", Trait = "مادر امپراتوری",
                Rarity = HeroRarity.Noble,
                Description = "بانوی اول روم که با نفوذ و سیاستی بی‌نظیر، امپراتوری را از سایه‌ها هدایت می‌کرد. ذهن تیزبین او از تیزترین شمشیرها برنده‌تر است.",
                Ability = new HeroAbility { AttackPower = 20, DefencePower = 45, ChancePower = 25 },
                IsEnabled = true, UnlockLevel = 11, UnlockCost = 11_000,
                Levels = CreateLevels(HeroRarity.Noble, 20, 45, 25)
            },
            [HeroType.AlexanderTheGreat] = new HeroInfo
            {
                Id = HeroType.AlexanderTheGreat, Name = "اسکندر کبیر", Faction = FactionType.Greece, Icon = "⚡", Trait = "فاتح جهان",
                Rarity = HeroRarity.Legend,
                Description = "فاتح جوان مقدونی که چون طوفانی خروشان قاره‌ها را درنوردید. نبوغ نظامی او بزرگترین امپراتوری‌ها را در هم می‌شکند و نامش لرزه بر جهان می‌اندازد.",
                Ability = new HeroAbility { AttackPower = 50, DefencePower = 25, ChancePower = 15 },
                IsEnabled = true, UnlockLevel = 12, UnlockCost = 12_000,
                Levels = CreateLevels(HeroRarity.Legend, 50, 25, 15)
            },
            [HeroType.Atossa] = new HeroInfo
            {
                Id = HeroType.Atossa, Name = "آتوسا", Faction = FactionType.Persia, Icon = "💎", Trait = "ملکه هخامنشی",
                Rarity = HeroRarity.Noble,
                Description = "ملکه‌ای قدرتمند که با هوشمندی مسیر تاریخ را رقم می‌زند. در پشت چشمان آرام او، طوفانی از اراده و سیاست نهفته است که تجلی خرد زنان پارسی است.",
                Ability = new HeroAbility { AttackPower = 35, DefencePower = 35, ChancePower = 30 },
                IsEnabled = true, UnlockLevel = 13, UnlockCost = 13_000,
                Levels = CreateLevels(HeroRarity.Noble, 35, 35, 30)
            },
            [HeroType.Leonidas] = new HeroInfo
            {
                Id = HeroType.Leonidas, Name = "لئونیداس", Faction = FactionType.Greece, Icon = "🛡️", Trait = "دروازه‌بان ترموپیل",
                Rarity = HeroRarity.Emperor,
                Description = "پادشاه اسپارت و نماد مقاومت که ایستادگی تا آخرین قطره خون را به جهانیان آموخت. در برابر شمشیر و سپر او حتی خدایان نیز سر تعظیم فرود می‌آورند.",
                Ability = new HeroAbility { AttackPower = 30, DefencePower = 50, ChancePower = 15 },
                IsEnabled = false, UnlockLevel = 14, UnlockCost = 14_000,
                Levels = CreateLevels(HeroRarity.Emperor, 30, 50, 15)
            },
            [HeroType.Thutmose3] = new HeroInfo
            {
                Id = HeroType.Thutmose3, Name = "توتموس سوم", Faction = FactionType.Egypt, Icon = "⚔️", Trait = "ناپلئون مصر",
                Rarity = HeroRarity.Noble,
                Description = "جنگجویی که هرگز طعم شکست را نچشید و با استراتژی‌های نظامی بی‌نظیر خود مرزهای مصر را گسترش داد. شمشیر او نماد قدرت خدایان است.",
                Ability = new HeroAbility { AttackPower = 45, DefencePower = 30, ChancePower = 20 },
                IsEnabled = false, UnlockLevel = 15, UnlockCost = 15_000,
                Levels = CreateLevels(HeroRarity.Noble, 45, 30, 20)
            },
            [HeroType.JuliusCaesar] = new HeroInfo
            {
                Id = HeroType.JuliusCaesar, Name = "ژولیوس سزار", Faction = FactionType.Rome, Icon = "🦅", Trait = "فاتح بی‌رقیب",
                Rarity = HeroRarity.Legend,
                Description = "سردار فاتح و استراتژیست افسانه‌ای که با عبور از روبیکون، سرنوشت جهان را تغییر داد. در برابر لژیون‌های شکست‌ناپذیر او هیچ مقاومتی پایدار نیست.",
                Ability = new HeroAbility { AttackPower = 40, DefencePower = 40, ChancePower = 15 },
                IsEnabled = true, UnlockLevel = 10, UnlockCost = 10_000,
                Levels = CreateLevels(HeroRarity.Legend, 40, 40, 15)
            }
        };

        // Persia and Rome carry +25. Greece's +10 and Egypt's -10 keep their sign in Percent,
        // which the label formatting prints with an explicit plus or minus.
        var factions = new Dictionary<FactionType, FactionInfo>
        {
            [FactionType.Persia] = new FactionInfo
            {
                Id = FactionType.Persia, FarsiName = "پارس", EnglishName = "Persia", Icon = "🦁",
                Ability = new FactionAbility { FactionAbilityType = FactionAbilityType.ExtraGoldExtraction, Percent = 25 },
                BriefDescription = "استادان نبرد، تجارت و گسترش مرزها در قلب شرق.",
                GlowColorHex = "#C9973B"
            },
            [FactionType.Rome] = new FactionInfo
            {
                Id = FactionType.Rome, FarsiName = "روم", EnglishName = "Rome", Icon = "🦅",
                Ability = new FactionAbility { FactionAbilityType = FactionAbilityType.ExtraTroopsPerTurn, Percent = 25 },
                BriefDescription = "لژیون‌های بی‌رقیب و نظم آهنین جمهوری غرب.",
                GlowColorHex = "#CC4444"
            },
            [FactionType.Greece] = new FactionInfo
            {
                Id = FactionType.Greece, FarsiName = "یونان", EnglishName = "Greece", Icon = "🏛️",
                Ability = new FactionAbility { FactionAbilityType = FactionAbilityType.AlwaysPositiveLuck, Percent = +10 },
                BriefDescription = "مهد خرد، استراتژیست‌های بزرگ و خدایان المپ.",
                GlowColorHex = "#4488FF"
            },
            [FactionType.Egypt] = new FactionInfo
            {
                Id = FactionType.Egypt, FarsiName = "مصر", EnglishName = "Egypt", Icon = "🐍",
                Ability = new FactionAbility { FactionAbilityType = FactionAbilityType.AlwaysNegetiveEnemyLuck, Percent = -10 },
                BriefDescription = "معماران باستان و وارثان ثروت بی‌پایان رود نیل.",
                GlowColorHex = "#DDAA22"
            }
        };

        // Derived labels are produced only here. Load never calls these helpers, so a document
        // built elsewhere must already carry these strings.
        foreach (var faction in factions.Values)
            FillAbilityStrings(faction);

        foreach (var hero in heroes.Values)
            FillHeroStrings(hero);

        // SupportLevel rises from 500 to 10,000 across the five wall types.
        var walls = new Dictionary<WallType, WallInfo>
        {
            [WallType.Wooden] = new WallInfo { Type = WallType.Wooden, Name = "چوبی", SupportLevel = 500 },
            [WallType.Brick] = new WallInfo { Type = WallType.Brick, Name = "آجری", SupportLevel = 1_000 },
            [WallType.Concrete] = new WallInfo { Type = WallType.Concrete, Name = "بتنی", SupportLevel = 2_000 },
            [WallType.Steel] = new WallInfo { Type = WallType.Steel, Name = "فولادی", SupportLevel = 5_000 },
            [WallType.Golden] = new WallInfo { Type = WallType.Golden, Name = "طلایی (MAX)", SupportLevel = 10_000 }
        };

        // ToString on the enum keys yields member names, matching what Load's Enum.Parse expects.
        // On chest keys, which are already strings, it changes nothing.
        return new GameDataDoc
        {
            Factions = factions.ToDictionary(k => k.Key.ToString(), v => v.Value),
            Heroes = heroes.ToDictionary(k => k.Key.ToString(), v => v.Value),
            Walls = walls.ToDictionary(k => k.Key.ToString(), v => v.Value),
            Chests = chests.ToDictionary(k => k.Key.ToString(), v => v.Value),
            Troops = new Dictionary<string, TroopInfo>(),
            MaxCoinRequestAmount = maxCoinReq,
            CoinRequestCooldownSeconds = cooldown
        };
    }

    // ── Label helpers ────────────────────────────────────────────────────────

    private static void FillAbilityStrings(FactionInfo f)
    {
        // A faction without an ability keeps its label fields untouched. So does an ability type
        // with no case below, since the switch has no default.
        if (f.Ability is null) return;
        switch (f.Ability.FactionAbilityType)
        {
            case FactionAbilityType.ExtraGoldExtraction:
                f.AbilityDescription = "امکان استخراج طلای بیشتر در هر نوبت";
                // Plain interpolation adds a literal plus before the number.
                f.AbilityBrief = $"💰 +{f.Ability.Percent}٪ طلا";
                break;
            case FactionAbilityType.ExtraTroopsPerTurn:
                f.AbilityDescription = "دریافت نیروهای پشتیبان بیشتر در هر نوبت";
                f.AbilityBrief = $"⚔️ +{f.Ability.Percent}٪ نیرو";
                break;
            case FactionAbilityType.AlwaysPositiveLuck:
                f.AbilityDescription = "شانس بیشتر در همه ی حمله ها به دشمن";
                // The custom format +#;-#;0 picks a section by sign: 10 prints as +10, -10 as -10,
                // and 0 as 0, so the sign is never doubled.
                f.AbilityBrief = $"🎯 {f.Ability.Percent:+#;-#;0}٪ شانس";
                break;
            case FactionAbilityType.AlwaysNegetiveEnemyLuck:
                f.AbilityDescription = "دشمن همیشه با بد شانسی به شما حمله میکند";
                // Egypt's -10 becomes -10 here through the negative section of the format.
                f.AbilityBrief = $"🧱 {f.Ability.Percent:+#;-#;0}٪ شانس دشمن";
                break;
        }
    }

    private static void FillHeroStrings(HeroInfo h)
    {
        // A hero without an ability keeps its description and special-ability text as they were.
        if (h.Ability is null) return;
        // SpecialAbility is always rewritten from the base Ability, not from any level entry.
        h.SpecialAbility = $"⚔️ حمله {h.Ability.AttackPower} | 🛡️ دفاع {h.Ability.DefencePower} | 🎯 شانس {h.Ability.ChancePower}";
        // Every default hero has a written description, so this fallback only fills heroes that
        // lack one.
        if (string.IsNullOrEmpty(h.Description))
            h.Description = $"{h.Name}، {h.Trait}، دارای قدرت حمله {h.Ability.AttackPower}، دفاع {h.Ability.DefencePower} و شانس {h.Ability.ChancePower} است.";
    }


    /// <summary>
    /// Builds the fifteen level entries for one hero. Stats grow 10% per level from the base
    /// values, compounded, rounded and capped at 100. Token, cost and reward numbers come from
    /// fixed tables, and only tokens vary by rarity; any rarity without its own table uses the
    /// Noble values. baseMag feeds ChancePower.
    /// </summary>
    private static Dictionary<int, HeroLevelInfo> CreateLevels(HeroRarity rarity, int baseAtk, int baseDef, int baseMag)
    {
        // Keys run from 1 to 15 and match each entry's Level.
        var levels = new Dictionary<int, HeroLevelInfo>();

        // Token requirements per rarity, indexed by level - 1
        int[] tokens = rarity switch
        {
            HeroRarity.Noble     => new[] { 0, 2, 4,  10, 20,  50, 100,  200,  400,  800, 1000, 1500, 3000,  5000,  10000 },
            HeroRarity.Commander => new[] { 0, 2, 4,   8, 15,  40,  80,  150,  300,  600,  800, 1200, 2500,  4000,   8000 },
            HeroRarity.Emperor   => new[] { 0, 1, 2,   5, 10,  25,  50,  100,  200,  400,  600,  800, 1500,  2500,   5000 },
            HeroRarity.Legend    => new[] { 0, 1, 2,   4,  8,  15,  30,   60,  120,  250,  400,  600, 1000,  1500,   3000 },
            _                    => new[] { 0, 2, 4,  10, 20,  50, 100,  200,  400,  800, 1000, 1500, 3000,  5000,  10000 }
        };

        // Each table holds exactly 15 values and is read at index lv - 1, so raising the level
        // count means lengthening every table, the token tables included. UpgradeCost takes the
        // value for its own level. Level 1 costs 0 and needs 0 tokens.
        int[] cumulativeUpgradeCosts = { 0, 5, 20, 50, 150, 400, 1000, 2000, 4000, 8000, 15000, 25000, 40000, 60000, 100000 };

        // RewardScore is copied per level from this table, with no scaling by rarity.
        int[] rewardScores = { 0, 4, 5, 6, 10, 25, 50, 100, 200, 400, 500, 600, 800, 1600, 50000 };

        // Example for a base attack of 30: level 5 uses 1.1^4 = 1.4641, giving 43.92, which rounds
        // to 44. Level 15 uses about 3.797, giving about 113.9, which is capped at 100.
        for (int lv = 1; lv <= 15; lv++)
        {
            // 10% power increase per level
            double multiplier = Math.Pow(1.10, (lv - 1));

            // RequiredUserLevel is 1 through level 5, then level minus 4: level 6 needs user level
            // 2 and level 15 needs 11. Math.Round uses its default to-even rule here, so a product
            // landing exactly on .5 rounds to the even neighbour.
            levels[lv] = new HeroLevelInfo
            {
                Level = lv,
                UpgradeCost = cumulativeUpgradeCosts[lv - 1],
                RequiredUserLevel = lv <= 5 ? 1 : lv - 4,
                RequiredTokens = tokens[lv - 1],
                Ability = new HeroAbility
                {
                    AttackPower = (int)Math.Min(100, Math.Round(baseAtk * multiplier)),
                    DefencePower = (int)Math.Min(100, Math.Round(baseDef * multiplier)),
                    ChancePower = (int)Math.Min(100, Math.Round(baseMag * multiplier))
                },
                RewardScore = rewardScores[lv - 1]
            };
        }
        return levels;
    }
}
