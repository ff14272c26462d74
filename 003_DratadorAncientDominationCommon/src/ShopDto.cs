/*
 * Request and response shapes for the shop: the catalog grouped by item type, admin upserts of
 * items, gem exchange and gem purchases, gift codes, referrals, store purchase verification and
 * rewarded ads. Rewarded ads take two steps: LogAdRequestRequest yields an AdLogId, and
 * LogAdResultRequest sends that id back with the outcome.
 */
namespace Dratador.AncientDomination.Common;

/// <summary>
/// One catalog entry; SystemName is the key that PurchaseWithGemRequest names, while DisplayName,
/// Description and TagText are the text shown to players.
/// </summary>
public class ShopItemDto
{
    public string Id { get; set; }
    public ShopItemType ItemType { get; set; }

    public string SystemName { get; set; }       // "Pack_StarterPack", "Chest_DragonHoard", "Pack_TroopPack"

    public string DisplayName { get; set; }      // نام فارسی پک: "باکس ضروری سربازان"
    public string Description { get; set; }      // توضیحات
    public string ImageUrl { get; set; }         // تصویر پک

    /// <summary>
    /// decimal keeps fiat prices exact, while GemPrice is a whole number of gems.
    /// </summary>
    public decimal FiatPrice { get; set; }       // قیمت واقعی (تومان)
    public int GemPrice { get; set; }            // قیمت جم
    public int RewardAmount { get; set; }        // سطح باکس یا مقدار جم/سکه

    public string RewardChestType { get; set; }  // نوع صندوق در صورت خرید با جم
    public int BonusPercentage { get; set; }      // درصد بونوس حال حاضر صندوق برای نمایش
    public string TagText { get; set; }          // برچسب ارزش پک (مثل: "ارزش معادل 3.2 صندوق!")

    public int SortOrder { get; set; }
}

/// <summary>
/// All items that share one ShopItemType, so a catalog response is a list of category groups.
/// </summary>
public class ShopCatalogGroup
{
    public ShopItemType Category { get; set; }
    public List<ShopItemDto> Items { get; set; } = new();
}

public class ShopCatalogResponse
{
    public bool Success { get; set; }
    public List<ShopCatalogGroup> Groups { get; set; } = new();
}

/// <summary>
/// Same fields as ShopItemDto plus IsActive, which defaults to true; Id, RewardChestType and
/// TagText may be null.
/// </summary>
public class UpsertShopItemRequest
{
    public string? Id { get; set; }
    public ShopItemType ItemType { get; set; }
    public string SystemName { get; set; }
    public string DisplayName { get; set; }
    public string Description { get; set; }
    public string ImageUrl { get; set; }
    public decimal FiatPrice { get; set; }
    public int GemPrice { get; set; }
    public int RewardAmount { get; set; }
    public string? RewardChestType { get; set; }
    public int BonusPercentage { get; set; }
    public string? TagText { get; set; }
    public int SortOrder { get; set; }
    public bool IsActive { get; set; } = true;
}
public class ExchangeGemRequest
{
    public int GemAmount { get; set; }
}

public class PurchaseWithGemRequest
{
    public string SystemName { get; set; }
}

public class RedeemGiftcodeRequest
{
    public string Giftcode { get; set; }
}

public class SubmitReferralCodeRequest
{
    public string ReferralCode { get; set; }
}

/// <summary>
/// Carries the store's purchase data together with its signature, so the receiver gets both as a
/// pair.
/// </summary>
public class VerifyPurchaseRequest
{
    public string PurchaseData { get; set; }
    public string DataSignature { get; set; }
}

public class ClaimAdRewardRequest
{
    public string RewardType { get; set; } // Gold, Gem, Chest, Bundle
}

public class ReferralInfoResponse
{
    public string ReferralCode { get; set; }
    public int InvitedCount { get; set; }
    public List<string> InvitedNames { get; set; }
}

/// <summary>
/// Returns the coin and gem totals together with what the action granted, including per-id counts
/// for tokens and troop cards.
/// </summary>
public class ShopResponse
{
    public bool Success { get; set; }
    public int Coins { get; set; }
    public int Gems { get; set; }
    public int Rewarded { get; set; }
    public int RewardedGems { get; set; }
    public int RewardedCoins { get; set; }
    public string RewardedChest { get; set; }
    public HeroType? RewardedHero { get; set; }
    public Dictionary<string, int> RewardedTokens { get; set; }
    public Dictionary<string, int> RewardedTroopCards { get; set; }
    public string? Message { get; set; }
}

public class LogAdRequestRequest
{
    public string RewardType { get; set; }
}

public class LogAdRequestResponse
{
    public bool Success { get; set; }
    public string? AdLogId { get; set; }
}

/// <summary>
/// AdLogId is the id returned in LogAdRequestResponse, and IsRewarded and ErrorMessage match the
/// outcome fields of AdLog.
/// </summary>
public class LogAdResultRequest
{
    public string AdLogId { get; set; }
    public bool IsRewarded { get; set; }
    public string? ErrorMessage { get; set; }
}
