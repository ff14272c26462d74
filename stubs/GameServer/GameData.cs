// Stands in for the game's server (not in this repository): the game data it serves. 003's
// GameDataRegistry.GetDefaultData() holds factions, heroes, walls and chests; the troop catalogue,
// the chests' troop cards, tutorial quests, progression levels, missions, shop items and gift codes
// are the stand-in's own.
using Dratador.AncientDomination.Common;

namespace GameServer;

public static class GameData
{
    public static GameDataDoc Create()
    {
        var doc = GameDataRegistry.GetDefaultData();
        foreach (var hero in doc.Heroes.Values)
        {
            // The file names the client would fall back to anyway, named so the manifest can list them.
            var id = hero.Id.ToString().ToLower();
            if (string.IsNullOrEmpty(hero.HeroImage)) hero.HeroImage = id + ".png";
            hero.HeroFullLevel1 = $"{id}_full_level_1.png";
            hero.HeroFullLevel2 = $"{id}_full_level_2.png";
            hero.HeroFullLevel3 = $"{id}_full_level_3.png";
            hero.HeroFullLevel4 = $"{id}_full_level_4.png";
            hero.HeroFullLevel5 = $"{id}_full_level_5.png";
        }
        // Cards of one owned troop per chest: the first is enough for a troop's first upgrade.
        foreach (var (chest, min, max) in new[] { ("chest_war_spoils", 2, 4), ("chest_caravan_tribute", 4, 10), ("chest_imperial_treasury", 10, 25), ("chest_heroic_destiny", 10, 25) })
            (doc.Chests[chest].Reward.MinTroopCards, doc.Chests[chest].Reward.MaxTroopCards) = (min, max);
        doc.Troops = new()
        {
            ["spearman"] = Troop("spearman", TroopType.Infantry, "نیزه‌دار", true, "پیاده‌نظام ارزان و پایدار که خط اول سپاه را می‌سازد.", 10, 14, 12),
            ["archer"] = Troop("archer", TroopType.Infantry, "کماندار", true, "تیرهایش پیش از رسیدن دشمن صف‌ها را می‌شکافد.", 14, 8, 9),
            ["swordsman"] = Troop("swordsman", TroopType.Infantry, "شمشیرزن", true, "جنگجوی زره‌پوش برای نبرد تن به تن.", 13, 12, 10),
            ["cavalry"] = Troop("cavalry", TroopType.Cavalry, "سواره‌نظام", false, "سواران تیزرو که جناح دشمن را در هم می‌کوبند.", 16, 9, 14),
            ["chariot"] = Troop("chariot", TroopType.Cavalry, "ارابه‌ران", false, "ارابه‌های داس‌دار که پیاده‌نظام را درو می‌کنند.", 19, 8, 11),
            ["immortal"] = Troop("immortal", TroopType.Infantry, "جاویدان", false, "نخبگان سپاه که هرگز شمارشان کم نمی‌شود.", 18, 16, 15),
        };
        doc.Quests = new()
        {
            ["1"] = Quest(1, "خوش آمدید فرمانده", "سرورم، من مشاور شما هستم. امپراتوری در انتظار فرمان شماست.", MissionActionType.NextDialog, 0, 0),
            ["2"] = Quest(2, "سربازخانه", "به سربازخانه بروید و سپاه خود را بشناسید.", MissionActionType.OpenArmory, 20, 0),
            ["3"] = Quest(3, "گنجینه", "یکی از صندوق‌های خود را برای باز شدن آماده کنید.", MissionActionType.OpenChest, 0, 5),
            ["4"] = Quest(4, "بازار", "سری به بازار بزنید و کالاها را ببینید.", MissionActionType.OpenShop, 30, 0),
            ["5"] = Quest(5, "ماموریت‌ها", "فهرست ماموریت‌ها را ببینید؛ پاداش‌های خوبی در انتظار است.", MissionActionType.OpenMissions, 0, 5),
            ["6"] = Quest(6, "تالار قبیله", "به تالار قبیله بروید؛ اتحاد رمز پیروزی است.", MissionActionType.OpenAlliance, 20, 0),
            ["7"] = Quest(7, "لیگ امپراتوری", "نگاهی به لیگ امپراتوری بیندازید.", MissionActionType.OpenLeague, 0, 5),
            ["8"] = Quest(8, "نخستین نبرد", "اکنون آماده‌اید؛ به میدان نبرد بروید!", MissionActionType.OnlineBattle, 50, 0, "chest_war_spoils"),
        };
        return doc;
    }

    private static TroopInfo Troop(string id, TroopType type, string name, bool isDefault, string description, int attack, int defInfantry, int defCavalry)
    {
        var troop = new TroopInfo
        {
            Id = id, Type = type, FarsiName = name, IsDefaultUnlocked = isDefault, Description = description,
            ImageSource = $"troop_{id}.png", AttackPower = attack, DefenseInfantry = defInfantry, DefenseCavalry = defCavalry
        };
        int[] cards = { 0, 2, 4, 10, 20, 50, 100, 200, 400, 800 };
        int[] costs = { 0, 50, 150, 400, 1000, 2500, 5000, 10000, 20000, 40000 };
        for (int lv = 1; lv <= 10; lv++)
        {
            // 10% stronger per level.
            double m = Math.Pow(1.1, lv - 1);
            troop.Levels[lv] = new TroopLevelInfo
            {
                Level = lv, UpgradeCost = costs[lv - 1], RequiredCards = cards[lv - 1],
                Attack = (int)Math.Round(attack * m), DefenseInfantry = (int)Math.Round(defInfantry * m), DefenseCavalry = (int)Math.Round(defCavalry * m)
            };
        }
        return troop;
    }

    private static QuestDefinition Quest(int id, string title, string text, MissionActionType action, int coins, int gems, string? chest = null)
        => new() { Id = id, Title = title, DialogueText = text, TargetAction = action, RewardCoins = coins, RewardGems = gems, RewardChestId = chest };

    /// <summary>
    /// Level L needs the score at which GameLogicHelper reaches level L. Four eras of five levels.
    /// </summary>
    public static List<ProgressionLevel> CreateProgressionLevels()
    {
        (string name, string english, string heroes, string image)[] eras =
        {
            ("عصر هخامنشیان", "Achaemenid", "Cyrus|Darius", "era_persia.jpg"),
            ("عصر یونان باستان", "Ancient Greece", "AlexanderTheGreat|Leonidas", "era_greece.jpg"),
            ("عصر امپراتوری روم", "Roman Empire", "JuliusCaesar|Augustus", "era_rome.jpg"),
            ("عصر فراعنه", "Pharaohs", "Cleopatra|Ramses2", "era_egypt.jpg"),
        };
        string[] chests = { "chest_war_spoils", "chest_caravan_tribute", "chest_imperial_treasury" };
        HeroType[] heroes = { HeroType.Darius, HeroType.Artemisia, HeroType.Augustus, HeroType.Cleopatra };
        var levels = new List<ProgressionLevel>();
        for (int lv = 1; lv <= 20; lv++)
        {
            var era = eras[(lv - 1) / 5];
            var level = new ProgressionLevel
            {
                Id = lv.ToString("x24"), Level = lv, RequiredScore = 100 * (lv - 1) * (lv - 1),
                Title = $"مرحله {lv}", EmpireName = era.name, EmpireEnglishName = era.english, HeroName = era.heroes,
                Description = $"پاداش رسیدن به مرحله {lv}", Image = era.image,
                VipRewardType = RewardType.Gem, VipRewardAmount = 10 + 2 * lv
            };
            // Every fifth level unlocks a hero; the others cycle coins, gems and a chest.
            if (lv % 5 == 0)
                (level.NormalRewardType, level.NormalRewardTargetId) = (RewardType.Hero, heroes[lv / 5 - 1].ToString());
            else if (lv % 5 == 3)
                (level.NormalRewardType, level.NormalRewardAmount, level.NormalRewardTargetId) = (RewardType.Chest, 1, chests[Math.Min(2, lv / 5)]);
            else if (lv % 5 == 2)
                (level.NormalRewardType, level.NormalRewardAmount) = (RewardType.Gem, 5 + lv);
            else
                (level.NormalRewardType, level.NormalRewardAmount) = (RewardType.Coin, 50 * lv);
            if (lv % 5 == 0)
                (level.VipRewardType, level.VipRewardAmount, level.VipRewardTargetId) = (RewardType.Chest, 1, "chest_heroic_destiny");
            levels.Add(level);
        }
        return levels;
    }

    public static List<BaseMission> CreateMissions() =>
    [
        Mission(1, "گام نخست", "با بازار و گنجینه‌ها آشنا شوید.", 50, 5, null,
            Task(MissionActionType.OpenShop, 1, "سر زدن به بازار"), Task(MissionActionType.OpenChest, 1, "باز کردن یک صندوق")),
        Mission(2, "جنگاور", "در میدان نبرد خود را نشان دهید.", 100, 0, "chest_war_spoils",
            Task(MissionActionType.play_online_battle, 1, "انجام یک نبرد"), Task(MissionActionType.win_online_battle, 1, "پیروزی در یک نبرد")),
        Mission(3, "اتحاد", "به یک قبیله بپیوندید و به هم‌پیمانان کمک کنید.", 0, 10, null,
            Task(MissionActionType.JoinAlliance, 1, "پیوستن به قبیله"), Task(MissionActionType.DonateToAlliance, 1, "اهدای سکه به قبیله")),
        Mission(4, "بازرگان", "از هدیه روزانه و بازار بهره ببرید.", 150, 5, null,
            Task(MissionActionType.OpenDailyGift, 1, "دریافت هدیه روزانه"), Task(MissionActionType.BuyShopChest, 1, "خرید صندوق از بازار")),
        Mission(5, "فاتح", "سه نبرد را با پیروزی به پایان برسانید.", 300, 15, "chest_caravan_tribute",
            Task(MissionActionType.win_online_battle, 3, "سه پیروزی")),
    ];

    private static BaseMission Mission(int seq, string title, string description, int coins, int gems, string? chest, params BaseMissionTask[] tasks)
        => new() { Id = seq.ToString("x24"), SequenceNumber = seq, Title = title, Description = description, RewardCoins = coins, RewardGems = gems, RewardChestType = chest!, Tasks = [.. tasks] };

    private static BaseMissionTask Task(MissionActionType action, int target, string name)
        => new() { ActionType = action, TargetValue = target, PersianName = name };

    public static List<ShopItemDto> CreateCatalog(GameDataDoc data)
    {
        var items = new List<ShopItemDto>();
        int sort = 0;
        foreach (var (chestId, price) in new[] { ("chest_war_spoils", 10), ("chest_caravan_tribute", 30), ("chest_imperial_treasury", 80), ("chest_heroic_destiny", 150) })
        {
            var chest = data.Chests[chestId];
            items.Add(new ShopItemDto
            {
                Id = chestId, ItemType = ShopItemType.Chest, SystemName = "Chest_" + chestId[6..], DisplayName = chest.Name,
                Description = $"{chest.Reward.MinCoins} تا {chest.Reward.MaxCoins} سکه و نشان قهرمانان", ImageUrl = chest.ClosedImageUrl,
                GemPrice = price, RewardAmount = ++sort, RewardChestType = chestId, TagText = "", SortOrder = sort
            });
        }
        foreach (var (gems, price, bonus) in new[] { (50, 50_000m, 0), (120, 100_000m, 20), (300, 200_000m, 50) })
            items.Add(new ShopItemDto
            {
                Id = $"gems_{gems}", ItemType = ShopItemType.GemBundle, SystemName = $"Gems_{gems}", DisplayName = $"{gems} الماس",
                Description = "بسته الماس", ImageUrl = "gems_50.jpg", FiatPrice = price, RewardAmount = gems, BonusPercentage = bonus,
                RewardChestType = "", TagText = bonus > 0 ? $"{bonus}% بیشتر" : "", SortOrder = ++sort
            });
        foreach (var (coins, price) in new[] { (500, 20), (1500, 50), (5000, 150) })
            items.Add(new ShopItemDto
            {
                Id = $"coins_{coins}", ItemType = ShopItemType.CoinPackage, SystemName = $"Coins_{coins}", DisplayName = $"{coins} سکه",
                Description = "بسته سکه", ImageUrl = "coins_5000.jpg", GemPrice = price, RewardAmount = coins,
                RewardChestType = "", TagText = "", SortOrder = ++sort
            });
        return items;
    }

    public static List<GiftCode> CreateGiftCodes() =>
    [
        new() { Id = 1.ToString("x24"), Code = "WELCOME", RewardGems = 20, RewardCoins = 200 },
        new() { Id = 2.ToString("x24"), Code = "TREASURE", RewardChest = "chest_caravan_tribute" },
    ];
}
