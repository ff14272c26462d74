/*
 * A province's troop counts by key and its owning faction.
 */
using System.Text.Json.Serialization;
using Dratador.AncientDomination.Common;

namespace Dratador.AncientDomination
{
    public class ProvinceSnapshot
    {
        public Dictionary<string, int> Troops { get; set; } = new();
        public Faction Faction { get; set; }

        /// <summary>
        /// A null Troops yields 0; Sum throws on int overflow.
        /// </summary>
        public int TotalTroops => Troops?.Values.Sum() ?? 0;
    }
}
