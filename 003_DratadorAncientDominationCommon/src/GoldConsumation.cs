/*
 * Fixed gold values: income per province each turn, cost per troop (100 troops cost 500) and each
 * wall upgrade price.
 */
namespace Dratador.AncientDomination.Common;

public class GoldConsumation
{
    // درآمد پایه
    public const int GoldPerProvincePerTurn = 200;

    // هزینه نیروها و ارتقاء دیوار
    public const int GoldCostPerTroop = 5;

    public const int BrickWallCost = 10000;
    public const int ConcreteWallCost = 13000;
    public const int SteelWallCost = 20000;
    public const int GoldenWallCost = 40000;
}
