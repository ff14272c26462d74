/*
 * Compares two snapshots of the province list to trigger UI effects: provinces that changed owner
 * get a capture animation, and same-owner provinces whose troop total rose get a floating "+N"
 * label. Snapshots are made with the cloning helper so the old state is not affected by later
 * changes to live provinces. Provinces are matched by Id, and provinces missing from the old list
 * are skipped.
 */
namespace Dratador.AncientDomination.Helpers;

using Dratador.AncientDomination.Common;

public static class GameStateAnalyzer
{
    /// <summary>
    /// Copies only Id, Faction, Troops and a new NeighborIds list. A null neighbor list becomes an
    /// empty one, so code reading the snapshot never sees null.
    /// </summary>
    public static Province CloneProvinceForComparison(Province p) => new Province
    {
        Id = p.Id,
        Faction = p.Faction,
        Troops = p.Troops,
        NeighborIds = p.NeighborIds != null ? new System.Collections.Generic.List<int>(p.NeighborIds) : new System.Collections.Generic.List<int>()
    };

    public static void UpdateCaptureAnimations(List<Province> oldState, List<Province> newState, Dictionary<int, float> captureAnimations)
    {
        foreach (var newProv in newState)
        {
            var oldProv = oldState.FirstOrDefault(p => p.Id == newProv.Id);
            // A province that passes to Neutral starts no animation. The entry is reset to 1.0
            // even if an animation is already running.
            if (oldProv != null && oldProv.Faction != newProv.Faction && newProv.Faction != Faction.Neutral)
            {
                captureAnimations[newProv.Id] = 1.0f;
            }
        }
    }

    public static void UpdateTroopGains(List<Province> oldState, List<Province> newState, Dictionary<int, (float Timer, float YOffset, string Text)> troopGains)
    {
        foreach (var newProv in newState)
        {
            var oldProv = oldState.FirstOrDefault(p => p.Id == newProv.Id);
            if (oldProv != null && newProv.Faction == oldProv.Faction)
            {
                // For example, 12 troops rising to 15 records "+3" with a timer of 1.0 and an
                // offset of 0. A loss or no change records nothing and leaves any existing entry
                // in place.
                int gain = newProv.TotalTroops - oldProv.TotalTroops;
                if (gain > 0)
                {
                    troopGains[newProv.Id] = (1.0f, 0f, $"+{gain}");
                }
            }
        }
    }
}
