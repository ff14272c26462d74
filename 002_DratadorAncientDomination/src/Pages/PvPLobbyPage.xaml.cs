/*
 * Groups one faction's info with its heroes so both can be shown together.
 */
using Dratador.AncientDomination.Common;

namespace Dratador.AncientDomination.Pages;

public class FactionDisplayModel
{
    public FactionInfo Faction { get; set; }
    public List<HeroInfo> Heroes { get; set; }
}
