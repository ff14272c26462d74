namespace Dratador.AncientDomination.Common;

/// <summary>
/// Wooden is the default on PlayerProfile. Costs for the other walls are in GoldConsumation.
/// </summary>
public enum WallType
{
    Wooden,  // نیازی به ارتقا ندارد
    Brick,   // 10,000 طلا
    Concrete,// 13,000 طلا
    Steel,   // 20,000 طلا
    Golden   // 40,000 طلا
}
