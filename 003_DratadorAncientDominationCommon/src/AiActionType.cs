/*
 * Kinds of move an AI candidate can propose, including skipping.
 */
namespace Dratador.AncientDomination.Common;

public enum AiActionType
{
    Attack,
    Transfer,
    BuyTroops,
    UpgradeWall,
    Skip
}
