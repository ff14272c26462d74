/*
 * Three chest tiers, from Wooden up to Golden.
 */
namespace Dratador.AncientDomination.Common;

public enum ChestType
{
    Wooden,
    Silver,
    Golden
}
