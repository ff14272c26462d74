// Stands in for the game's server (not in this repository): 003's IAiDecisionEngine, a plain bot.
using Dratador.AncientDomination.Api.Services;
using Dratador.AncientDomination.Common;

namespace GameServer;

public class AiDecisionEngine(ServerState state) : IAiDecisionEngine
{
    /// <summary>
    /// Attacks with every spare troop of a province the neighbouring enemy or neutral province it
    /// beats by the widest margin (at least a fifth more power than the defence; a capital first),
    /// else moves the largest spare army held away from the front one step toward it, else buys as
    /// many troops as its gold pays for, else skips.
    /// </summary>
    public AiMoveCandidate CalculateBestMove(GameMatch game, PlayerProfile botProfile)
    {
        var side = game.Player1.Id == botProfile.Id ? Faction.Player1 : Faction.Player2;
        var enemy = side == Faction.Player1 ? game.Player2 : game.Player1;
        AiMoveCandidate? best = null;
        foreach (var src in game.Provinces.Where(p => p.Id > 0 && p.Faction == side))
        {
            var army = Battle.Take(src, src.TotalTroops);
            if (army.Count == 0) continue;
            double attack = Battle.AttackPower(state.Data, botProfile, army, false);
            foreach (var target in game.Provinces.Where(p => src.NeighborIds.Contains(p.Id) && p.Faction != side))
            {
                var owner = target.Faction == Faction.Player1 || target.Faction == Faction.Player2 ? enemy : null;
                double margin = attack / Math.Max(1, Battle.DefensePower(state.Data, owner, target, army, false));
                double score = margin + (target.IsCapital ? 10 : 0);
                if (margin >= 1.2 && (best == null || score > best.Score))
                    best = new AiMoveCandidate { ActionType = AiActionType.Attack, SourceProvinceId = src.Id, TargetProvinceId = target.Id, Amount = army.Values.Sum(), Score = score };
            }
        }
        if (best != null) return best;

        // Steps from each of the bot's provinces to land it does not hold.
        var steps = new Dictionary<int, int>();
        var byId = game.Provinces.Where(p => p.Id > 0).ToDictionary(p => p.Id);
        var queue = new Queue<Province>(byId.Values.Where(p => p.Faction != side));
        foreach (var p in queue) steps[p.Id] = 0;
        while (queue.TryDequeue(out var p))
            foreach (var n in p.NeighborIds.Select(id => byId[id]).Where(n => n.Faction == side && !steps.ContainsKey(n.Id)))
            {
                steps[n.Id] = steps[p.Id] + 1;
                queue.Enqueue(n);
            }
        var rear = byId.Values.Where(p => p.Faction == side && steps.GetValueOrDefault(p.Id) > 1 && p.TotalTroops >= 2 * GameService.MinTroopsLeft)
            .OrderByDescending(p => p.TotalTroops).FirstOrDefault();
        if (rear != null)
            return new AiMoveCandidate
            {
                ActionType = AiActionType.Transfer, SourceProvinceId = rear.Id, Amount = rear.TotalTroops,
                TargetProvinceId = rear.NeighborIds.Where(steps.ContainsKey).MinBy(id => steps[id])
            };

        int affordable = botProfile.Gold / GoldConsumation.GoldCostPerTroop;
        if (affordable > 0 && game.Provinces.FirstOrDefault(p => p.IsCapital && p.Faction == side) is { } capital)
            return new AiMoveCandidate { ActionType = AiActionType.BuyTroops, SourceProvinceId = capital.Id, TargetProvinceId = capital.Id, Amount = affordable };
        return new AiMoveCandidate { ActionType = AiActionType.Skip };
    }
}
