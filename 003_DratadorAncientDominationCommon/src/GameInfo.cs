/*
 * Plain data holders for a faction's bonus, as type and signed percent, and a hero's attack,
 * defence and chance values.
 */
using System.ComponentModel.DataAnnotations;

namespace Dratador.AncientDomination.Common;

public class FactionAbility
{
    public FactionAbilityType FactionAbilityType { get; set; }
    public int Percent { get; set; }
}

public class HeroAbility
{
    public int AttackPower { get; set; }
    public int DefencePower { get; set; }
    public int ChancePower { get; set; }
}
