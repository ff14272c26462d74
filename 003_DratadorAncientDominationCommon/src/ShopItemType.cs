namespace Dratador.AncientDomination.Common;

/// <summary>
/// Append new item types at the end to keep stored values aligned.
/// </summary>
public enum ShopItemType
{
    Chest, // خرید صندوق
    GemBundle, // خرید سنگ
    CoinPackage // بسته طلا
}
