// Stands in for the game's server (not in this repository): 003's IGameService, the rules a match is
// played by. The side whose turn it is acts once (attack, transfer, buy troops, upgrade the wall or
// skip) and the turn passes; a refused action changes nothing and keeps the turn. Every call ends
// with GameStateUpdated to the match's group; a bot answers within the same call; a timer skips a
// turn after TurnSeconds (60 unless configured).
using System.Collections.Concurrent;
using Dratador.AncientDomination.Api.Services;
using Dratador.AncientDomination.Common;
using Microsoft.AspNetCore.SignalR;
using MongoDB.Bson;

namespace GameServer;

public class GameService : IGameService, IDisposable
{
    public const int StartGold = 2000;

    /// <summary>Troops a province keeps when it sends an army (the client asks the same).</summary>
    public const int MinTroopsLeft = 1000;

    private readonly ServerState _state;
    private readonly GameRepository _repo;
    private readonly IAiDecisionEngine _ai;
    private readonly IHubContext<GameHub> _hub;
    private readonly TimeSpan _turnTime;
    private readonly ConcurrentDictionary<string, SemaphoreSlim> _gates = new();
    private readonly ConcurrentDictionary<string, HashSet<string>> _ready = new();
    private readonly Timer _timer;
    private int _ticking;

    public GameService(ServerState state, GameRepository repo, IAiDecisionEngine ai, IHubContext<GameHub> hub, IConfiguration config)
    {
        (_state, _repo, _ai, _hub) = (state, repo, ai, hub);
        _turnTime = TimeSpan.FromSeconds(config.GetValue("TurnSeconds", 60.0));
        var tick = TimeSpan.FromSeconds(Math.Min(1, _turnTime.TotalSeconds / 4));
        _timer = new Timer(_ => _ = SkipExpiredTurnsAsync(), null, tick, tick);
    }

    public void Dispose() => _timer.Dispose();

    public async Task<GameMatch> CreateMatchAsync(PlayerProfile player1, PlayerProfile player2, bool isLeagueMatch = false)
    {
        var game = new GameMatch
        {
            Id = ObjectId.GenerateNewId().ToString(),
            IsLeagueMatch = isLeagueMatch,
            Player1 = ForMatch(player1),
            Player2 = ForMatch(player2),
            IsBot = player1.IsBot || player2.IsBot,
            CurrentTurn = Faction.Player1,
            Status = GameStatus.InProgress,
            TurnStartedAt = DateTime.UtcNow,
        };
        game.Provinces = MatchMap.Create(_state.Data, game.Player1, game.Player2);
        // Each hero starts in its side's capital.
        game.Player1.HeroProvinceId = game.Provinces.First(p => p.IsCapital && p.Faction == Faction.Player1).Id;
        game.Player2.HeroProvinceId = game.Provinces.First(p => p.IsCapital && p.Faction == Faction.Player2).Id;
        await _repo.SaveGameAsync(game);
        return game;
    }

    /// <summary>The match's copy of a player: the public profile (no token) with the match's own gold, wall and hero.</summary>
    private static PlayerProfile ForMatch(PlayerProfile p)
    {
        var copy = ServerState.PublicView(p);
        copy.Gold = StartGold;
        copy.WallType = WallType.Wooden;
        copy.IsHeroAlive = true;
        return copy;
    }

    public Task<GameMatch> TransferTroopsAsync(ActionRequest request) => RunAsync(request.GameId, g => Transfer(g, request));

    public Task<GameMatch> AttackProvinceAsync(ActionRequest request) => RunAsync(request.GameId, g => Attack(g, request));

    public Task<GameMatch> BuyTroopsAsync(ResourceActionRequest request) => RunAsync(request.GameId, g => BuyTroops(g, request));

    public Task<GameMatch> UpgradeWallAsync(ResourceActionRequest request) => RunAsync(request.GameId, g => UpgradeWall(g, request));

    public Task<GameMatch> SkipTurnAsync(string gameId) => RunAsync(gameId, Skip);

    /// <summary>Lets the bot move if the turn is its own (RunAsync plays a bot's turn whenever one comes).</summary>
    public Task<GameMatch> PlayAiTurnAsync(string gameId) => RunAsync(gameId, _ => null);

    public Task<GameMatch> SurrenderAsync(string gameId, string playerId) => RunAsync(gameId, g =>
    {
        if (g.Player1.Id != playerId && g.Player2?.Id != playerId) return null;
        var loser = g.Player1.Id == playerId ? g.Player1 : g.Player2!;
        Finish(g, g.Player1.Id == playerId ? Faction.Player2 : Faction.Player1);
        return new ActionLogEntry { Type = ActionType.Skip, SourcePlayerName = loser.Name, Message = $"🏳️ {loser.Name} تسلیم شد." };
    });

    /// <summary>
    /// Marks the player's board as loaded. Once every human side is ready (a bot always is) the
    /// first turn's clock starts and GameOfficiallyStarted goes to the match's group.
    /// </summary>
    public async Task<GameMatch> SetPlayerReadyAsync(string gameId, string playerId)
    {
        var gate = _gates.GetOrAdd(gameId, _ => new SemaphoreSlim(1, 1));
        await gate.WaitAsync();
        try
        {
            var game = await _repo.GetGameAsync(gameId) ?? throw new KeyNotFoundException($"No match {gameId}.");
            var ready = _ready.GetOrAdd(gameId, _ => new HashSet<string>());
            bool added = ready.Add(playerId);
            bool all = new[] { game.Player1, game.Player2! }.All(p => p.IsBot || ready.Contains(p.Id));
            if (all && added && game.Status == GameStatus.InProgress && game.LastActionLog == null)
                game.TurnStartedAt = DateTime.UtcNow;
            if (all)
                await _hub.Clients.Group(gameId).SendAsync("GameOfficiallyStarted", game);
            return game;
        }
        finally { gate.Release(); }
    }

    /// <summary>
    /// Applies one action of the side whose turn it is (null from the action: refused, nothing
    /// changes), ends the turn, broadcasts the state, then plays a bot's turn if the turn is a bot's.
    /// </summary>
    private async Task<GameMatch> RunAsync(string gameId, Func<GameMatch, ActionLogEntry?> action)
    {
        var gate = _gates.GetOrAdd(gameId, _ => new SemaphoreSlim(1, 1));
        await gate.WaitAsync();
        try
        {
            var game = await _repo.GetGameAsync(gameId) ?? throw new KeyNotFoundException($"No match {gameId}.");
            if (game.Status == GameStatus.InProgress && action(game) is { } log)
                EndTurn(game, log);
            await SaveAndBroadcastAsync(game);
            while (game.Status == GameStatus.InProgress && Side(game, game.CurrentTurn).IsBot)
            {
                var bot = Side(game, game.CurrentTurn);
                var move = _ai.CalculateBestMove(game, bot);
                var botLog = ApplyAiMove(game, move) ?? Skip(game);
                game.LastAiMove = new AiMoveResult
                {
                    SourceProvinceId = botLog.SourceProvinceId, TargetProvinceId = botLog.TargetProvinceId,
                    WasAttack = botLog.Type == ActionType.Attack, CapturedProvince = botLog.Captured
                };
                EndTurn(game, botLog);
                await SaveAndBroadcastAsync(game);
            }
            return game;
        }
        finally { gate.Release(); }
    }

    private async Task SaveAndBroadcastAsync(GameMatch game)
    {
        await _repo.SaveGameAsync(game);
        await _hub.Clients.Group(game.Id!).SendAsync("GameStateUpdated", new GameMatchStateDto
        {
            Id = game.Id!, IsLeagueMatch = game.IsLeagueMatch, Status = game.Status, TurnCount = game.TurnCount,
            CurrentTurn = game.CurrentTurn, TurnStartedAt = game.TurnStartedAt, LastActionLog = game.LastActionLog,
            LastAiMove = game.LastAiMove, Stats = game.Stats, Player1 = game.Player1, Player2 = game.Player2!,
            Provinces = game.Provinces.Where(p => p.Id > 0).Select(p => new ProvinceStateDto
            {
                Id = p.Id, Gold = p.Gold, Miners = p.Miners, Faction = p.Faction ?? Faction.Neutral, Color = p.ColorHex, Troops = new(p.Troops)
            }).ToList()
        });
    }

    private async Task SkipExpiredTurnsAsync()
    {
        if (Interlocked.Exchange(ref _ticking, 1) == 1) return;
        try
        {
            foreach (var game in _repo.InProgress.Where(g => DateTime.UtcNow - g.TurnStartedAt >= _turnTime).ToList())
                await RunAsync(game.Id!, g => DateTime.UtcNow - g.TurnStartedAt >= _turnTime ? Skip(g) : null);
        }
        catch (Exception) { }
        finally { _ticking = 0; }
    }

    /// <summary>
    /// Logs the action and ends the match if a side has lost its capital (which a side that lost every
    /// province has too); otherwise hands the turn over, and the side whose turn begins collects its
    /// provinces' gold. Turns are counted in rounds.
    /// </summary>
    private void EndTurn(GameMatch g, ActionLogEntry log)
    {
        g.LastActionLog = log;
        foreach (var side in new[] { Faction.Player1, Faction.Player2 })
            if (g.Status == GameStatus.InProgress && !g.Provinces.Any(p => p.IsCapital && p.Faction == side))
                Finish(g, Other(side));
        if (g.Status != GameStatus.InProgress) return;
        g.CurrentTurn = Other(g.CurrentTurn);
        if (g.CurrentTurn == Faction.Player1) g.TurnCount++;
        g.TurnStartedAt = DateTime.UtcNow;
        Side(g, g.CurrentTurn).Gold += g.Provinces.Where(p => p.Faction == g.CurrentTurn).Sum(p => p.Gold);
    }

    private static Faction Other(Faction side) => side == Faction.Player1 ? Faction.Player2 : Faction.Player1;

    private static PlayerProfile Side(GameMatch g, Faction side) => side == Faction.Player1 ? g.Player1 : g.Player2!;

    private static Province? Find(GameMatch g, int id) => g.Provinces.FirstOrDefault(p => p.Id == id && id > 0);

    private ActionLogEntry Skip(GameMatch g)
    {
        var me = Side(g, g.CurrentTurn);
        return new ActionLogEntry { Type = ActionType.Skip, SourcePlayerName = me.Name, Message = $"⏭️ نوبت {me.Name} گذشت." };
    }

    private ActionLogEntry? Transfer(GameMatch g, ActionRequest r)
    {
        if (Find(g, r.SourceProvinceId) is not { } src || Find(g, r.TargetProvinceId) is not { } tgt) return null;
        if (src.Faction != g.CurrentTurn || tgt.Faction != g.CurrentTurn || !src.NeighborIds.Contains(tgt.Id) || !Battle.CanSend(src, r.TroopsToSend)) return null;
        var me = Side(g, g.CurrentTurn);
        int srcBefore = src.TotalTroops, tgtBefore = tgt.TotalTroops, sent = r.TroopsToSend.Values.Sum();
        foreach (var (id, n) in r.TroopsToSend)
        {
            src.Troops[id] -= n;
            tgt.Troops[id] = tgt.Troops.GetValueOrDefault(id) + n;
        }
        bool hero = r.UseHero && me.IsHeroAlive && me.HeroProvinceId == src.Id;
        if (hero) me.HeroProvinceId = tgt.Id;
        return new ActionLogEntry
        {
            Type = ActionType.Support, SourcePlayerName = me.Name, TargetPlayerName = me.Name, SourceProvinceId = src.Id, TargetProvinceId = tgt.Id,
            TransferAmount = sent, RequestedAmount = sent, SourceTroopsBefore = srcBefore, TargetTroopsBefore = tgtBefore,
            TroopsLeftBehind = src.TotalTroops, SourceTroopsAfter = src.TotalTroops, TargetTroopsAfter = tgt.TotalTroops,
            Message = $"🔄 {sent:N0} نیرو از {src.NameFa} به {tgt.NameFa} رفت." + (hero ? " 🦸" : "")
        };
    }

    /// <summary>
    /// A battle: the attackers' power (attack of each troop at its owner's level, the hero's attack
    /// bonus when it goes along, times the luck: 10% base, the factions' luck abilities, the heroes'
    /// chance and a roll of ±10%) against the defenders' (defence against the attackers' mix of
    /// infantry and cavalry, the wall fighting as SupportLevel more defenders, the hero's defence).
    /// The stronger side wins and loses troops in proportion to the weaker side's power; the loser
    /// loses all it sent, or its whole garrison. A captured province takes the survivors and the
    /// attacking hero; a hero whose army falls dies.
    /// </summary>
    private ActionLogEntry? Attack(GameMatch g, ActionRequest r)
    {
        if (Find(g, r.SourceProvinceId) is not { } src || Find(g, r.TargetProvinceId) is not { } tgt) return null;
        if (src.Faction != g.CurrentTurn || tgt.Faction == g.CurrentTurn || !src.NeighborIds.Contains(tgt.Id) || !Battle.CanSend(src, r.TroopsToSend)) return null;
        var data = _state.Data;
        var me = Side(g, g.CurrentTurn);
        bool neutral = tgt.Faction is null or Faction.Neutral;
        var enemy = neutral ? null : Side(g, tgt.Faction!.Value);
        bool heroGoes = r.UseHero && me.IsHeroAlive && me.HeroProvinceId == src.Id;
        bool enemyHero = enemy is { IsHeroAlive: true } && enemy.HeroProvinceId == tgt.Id;

        int chance = 10 + (heroGoes ? Battle.Hero(data, me)?.ChancePower ?? 0 : 0);
        if (Battle.Faction(data, me)?.Ability is { FactionAbilityType: FactionAbilityType.AlwaysPositiveLuck } myLuck) chance += myLuck.Percent;
        if (enemy != null && Battle.Faction(data, enemy)?.Ability is { FactionAbilityType: FactionAbilityType.AlwaysNegetiveEnemyLuck } luck) chance += luck.Percent;
        if (enemyHero) chance -= Battle.Hero(data, enemy)?.ChancePower ?? 0;
        double attack = Battle.AttackPower(data, me, r.TroopsToSend, heroGoes) * (1 + (chance + Random.Shared.Next(-10, 11)) / 100.0);
        double defense = Battle.DefensePower(data, enemy, tgt, r.TroopsToSend, enemyHero);

        int srcBefore = src.TotalTroops, tgtBefore = tgt.TotalTroops, sent = r.TroopsToSend.Values.Sum();
        foreach (var (id, n) in r.TroopsToSend) src.Troops[id] -= n;
        bool captured = attack > defense;
        int survivors = 0;
        if (captured)
        {
            tgt.Troops = Battle.Scale(r.TroopsToSend, 1 - defense / attack);
            survivors = tgt.TotalTroops;
            tgt.Faction = g.CurrentTurn;
            if (heroGoes) me.HeroProvinceId = tgt.Id;
            if (enemyHero) enemy!.IsHeroAlive = false;
        }
        else
        {
            tgt.Troops = Battle.Scale(tgt.Troops, 1 - attack / Math.Max(1, defense));
            if (heroGoes) me.IsHeroAlive = false;
        }
        int attackerLosses = sent - survivors, defenderLosses = tgtBefore - (captured ? 0 : tgt.TotalTroops);

        var (mine, theirs) = g.CurrentTurn == Faction.Player1 ? (g.Stats.Player1Stats, g.Stats.Player2Stats) : (g.Stats.Player2Stats, g.Stats.Player1Stats);
        mine.AttacksMade++;
        mine.TroopsLost += attackerLosses;
        mine.TroopsDefeated += defenderLosses;
        if (captured) mine.ProvincesCaptured++;
        if (!neutral)
        {
            theirs.TroopsLost += defenderLosses;
            theirs.TroopsDefeated += attackerLosses;
            if (captured) theirs.ProvincesLost++;
        }

        bool heroDied = (captured && enemyHero) || (!captured && heroGoes);
        string message = (captured ? $"⚔️ {tgt.NameFa} به دست {me.Name} فتح شد." : $"🛡️ حمله {me.Name} به {tgt.NameFa} دفع شد.")
            + $" تلفات مهاجم: {attackerLosses:N0}، تلفات مدافع: {defenderLosses:N0}."
            + (heroDied ? " 💀 قهرمان کشته شد." : heroGoes || enemyHero ? " 🦸" : "");
        return new ActionLogEntry
        {
            Type = ActionType.Attack, SourcePlayerName = me.Name, TargetPlayerName = enemy?.Name ?? "بی‌طرف",
            SourceProvinceId = src.Id, TargetProvinceId = tgt.Id, TransferAmount = survivors, RequestedAmount = sent,
            SourceTroopsBefore = srcBefore, TargetTroopsBefore = tgtBefore, TroopsLeftBehind = src.TotalTroops,
            SurvivingAttackers = survivors, RemainingDefenders = captured ? 0 : tgt.TotalTroops,
            SourceTroopsAfter = src.TotalTroops, TargetTroopsAfter = tgt.TotalTroops, AttackerLosses = attackerLosses,
            DefenderLosses = defenderLosses, Captured = captured, TargetWasNeutral = neutral, Message = message
        };
    }

    /// <summary>Buys troops into the side's capital at GoldConsumation.GoldCostPerTroop each, split as its barracks says.</summary>
    private ActionLogEntry? BuyTroops(GameMatch g, ResourceActionRequest r)
    {
        var me = Side(g, g.CurrentTurn);
        int cost = r.Amount * GoldConsumation.GoldCostPerTroop;
        if (Find(g, r.ProvinceId) is not { IsCapital: true } capital || capital.Faction != g.CurrentTurn || r.Amount <= 0 || me.Gold < cost) return null;
        me.Gold -= cost;
        var bought = _state.Data.Troops.ContainsKey(r.TroopId ?? "") ? new Dictionary<string, int> { [r.TroopId!] = r.Amount } : MatchMap.Army(_state.Data, me, r.Amount);
        int before = capital.TotalTroops;
        foreach (var (id, n) in bought) capital.Troops[id] = capital.Troops.GetValueOrDefault(id) + n;
        return new ActionLogEntry
        {
            Type = ActionType.Support, SourcePlayerName = me.Name, TargetPlayerName = me.Name, SourceProvinceId = capital.Id, TargetProvinceId = capital.Id,
            TransferAmount = r.Amount, RequestedAmount = r.Amount, SourceTroopsBefore = before, TargetTroopsBefore = before,
            SourceTroopsAfter = capital.TotalTroops, TargetTroopsAfter = capital.TotalTroops,
            Message = $"💰 {me.Name} {r.Amount:N0} نیرو به بهای {cost:N0} طلا در {capital.NameFa} استخدام کرد."
        };
    }

    /// <summary>Raises the side's wall one step, paying the step's cost from GoldConsumation.</summary>
    private ActionLogEntry? UpgradeWall(GameMatch g, ResourceActionRequest r)
    {
        var me = Side(g, g.CurrentTurn);
        if (Find(g, r.ProvinceId) is not { IsCapital: true } capital || capital.Faction != g.CurrentTurn || me.WallType == WallType.Golden) return null;
        var next = me.WallType + 1;
        int cost = next switch
        {
            WallType.Brick => GoldConsumation.BrickWallCost,
            WallType.Concrete => GoldConsumation.ConcreteWallCost,
            WallType.Steel => GoldConsumation.SteelWallCost,
            _ => GoldConsumation.GoldenWallCost
        };
        if (me.Gold < cost) return null;
        me.Gold -= cost;
        me.WallType = next;
        string name = _state.Data.Walls.TryGetValue(next.ToString(), out var wall) ? wall.Name : next.ToString();
        return new ActionLogEntry
        {
            Type = ActionType.Support, SourcePlayerName = me.Name, TargetPlayerName = me.Name, SourceProvinceId = capital.Id, TargetProvinceId = capital.Id,
            Message = $"🧱 {me.Name} دیوار را به {name} ارتقا داد ({cost:N0} طلا)."
        };
    }

    private ActionLogEntry? ApplyAiMove(GameMatch g, AiMoveCandidate m)
    {
        var source = Find(g, m.SourceProvinceId);
        return m.ActionType switch
        {
            AiActionType.Attack when source != null => Attack(g, new ActionRequest { GameId = g.Id!, SourceProvinceId = source.Id, TargetProvinceId = m.TargetProvinceId, TroopsToSend = Battle.Take(source, m.Amount), UseHero = m.UseHero }),
            AiActionType.Transfer when source != null => Transfer(g, new ActionRequest { GameId = g.Id!, SourceProvinceId = source.Id, TargetProvinceId = m.TargetProvinceId, TroopsToSend = Battle.Take(source, m.Amount), UseHero = m.UseHero }),
            AiActionType.BuyTroops => BuyTroops(g, new ResourceActionRequest { GameId = g.Id!, ProvinceId = m.SourceProvinceId, Amount = m.Amount }),
            AiActionType.UpgradeWall => UpgradeWall(g, new ResourceActionRequest { GameId = g.Id!, ProvinceId = m.SourceProvinceId }),
            _ => null
        };
    }

    /// <summary>Ends the match with a winner and settles both players' profiles.</summary>
    private void Finish(GameMatch g, Faction winner)
    {
        g.Status = winner == Faction.Player1 ? GameStatus.Player1Won : GameStatus.Player2Won;
        Award(g, g.Player1, g.Player2!, winner == Faction.Player1, g.Stats.Player1Stats);
        Award(g, g.Player2!, g.Player1, winner == Faction.Player2, g.Stats.Player2Stats);
        _ready.TryRemove(g.Id!, out _);
    }

    /// <summary>
    /// Makes real on the stored profile what the results screen shows (GameResultsViewModel): a rated
    /// match (neither friendly nor league) adds GameLogicHelper.CalculateMatchPoints to TotalScore and
    /// 50 coins for a win, 10 otherwise; a league match gives the same points as medals to the clan's
    /// league record. Also Wins/Losses, a history record, a chest for a winner and mission progress.
    /// </summary>
    private void Award(GameMatch g, PlayerProfile side, PlayerProfile opponent, bool isWin, PlayerStats stats)
    {
        if (side.IsBot || _state.Find(side.Id) is not { } p) return;
        int points = GameLogicHelper.CalculateMatchPoints(isWin, stats.TroopsDefeated, stats.TroopsLost, g.TurnCount);
        bool rated = !g.IsFriendly && !g.IsLeagueMatch;
        lock (p)
        {
            if (isWin) p.Wins++; else p.Losses++;
            if (rated)
            {
                p.TotalScore = Math.Max(0, p.TotalScore + points);
                p.Coins += isWin ? 50 : 10;
            }
        }
        if (g.IsLeagueMatch) _state.RecordLeagueMatch(p, Math.Max(0, points));
        _state.AddHistory(new PlayerHistoryRecord
        {
            PlayerId = p.Id, OpponentId = opponent.Id, OpponentName = opponent.Name, Date = DateTime.UtcNow,
            IsWin = isWin, TotalPoints = g.IsFriendly ? 0 : points, GameId = g.Id!
        });
        if (isWin && !g.IsFriendly)
        {
            // A chest by the templates' drop weights, if a slot is free.
            var chests = _state.Data.Chests.Values.Where(c => c.DropWeight > 0).ToList();
            double roll = Random.Shared.NextDouble() * chests.Sum(c => c.DropWeight);
            var chest = chests.FirstOrDefault(c => (roll -= c.DropWeight) < 0) ?? chests.Last();
            _state.AddChest(p, chest.Id);
        }
        var (battle, play, win, lose) = g.IsLeagueMatch
            ? (MissionActionType.LeagueBattle, MissionActionType.play_league_battle, MissionActionType.win_league_battle, MissionActionType.lose_league_battle)
            : (MissionActionType.OnlineBattle, MissionActionType.play_online_battle, MissionActionType.win_online_battle, MissionActionType.lose_online_battle);
        _state.Progress(p, battle);
        _state.Progress(p, play);
        _state.Progress(p, isWin ? win : lose);
    }
}

/// <summary>The battle arithmetic, shared by the match rules and the bot's choice.</summary>
public static class Battle
{
    public static FactionInfo? Faction(GameDataDoc data, PlayerProfile p) => data.Factions.GetValueOrDefault(p.Faction.ToString());

    /// <summary>The ability of the player's hero at its level (1 when none is stored).</summary>
    public static HeroAbility? Hero(GameDataDoc data, PlayerProfile? p)
        => p != null && data.Heroes.TryGetValue(p.HeroType.ToString(), out var hero)
            && hero.Levels.TryGetValue(p.HeroLevels.GetValueOrDefault(p.HeroType, 1), out var level) ? level.Ability : null;

    private static TroopLevelInfo? Stats(GameDataDoc data, PlayerProfile? owner, string troopId)
        => data.Troops.TryGetValue(troopId, out var troop) && troop.Levels.TryGetValue(Math.Max(1, owner?.TroopLevels.GetValueOrDefault(troopId) ?? 1), out var level) ? level : null;

    /// <summary>Each troop's attack; the hero adds its AttackPower percent of the troop count, as the client's preview counts it.</summary>
    public static double AttackPower(GameDataDoc data, PlayerProfile attacker, Dictionary<string, int> troops, bool withHero)
        => troops.Sum(t => t.Value * (double)(Stats(data, attacker, t.Key)?.Attack ?? 1))
           + (withHero ? troops.Values.Sum() * (Hero(data, attacker)?.AttackPower ?? 0) / 100.0 : 0);

    public static double DefensePower(GameDataDoc data, PlayerProfile? owner, Province target, Dictionary<string, int> attackers, bool withHero)
    {
        double cavalry = attackers.Where(t => data.Troops.GetValueOrDefault(t.Key)?.Type == TroopType.Cavalry).Sum(t => t.Value) / (double)Math.Max(1, attackers.Values.Sum());
        double power = target.Troops.Sum(t => t.Value * (Stats(data, owner, t.Key) is { } s ? s.DefenseInfantry * (1 - cavalry) + s.DefenseCavalry * cavalry : 1));
        if (owner != null && target.TotalTroops > 0 && data.Walls.TryGetValue(owner.WallType.ToString(), out var wall))
            power += power / target.TotalTroops * wall.SupportLevel;
        return withHero ? power * (1 + (Hero(data, owner)?.DefencePower ?? 0) / 100.0) : power;
    }

    /// <summary>True when the troops are there to send and the province keeps GameService.MinTroopsLeft.</summary>
    public static bool CanSend(Province src, Dictionary<string, int> troops)
        => troops.Count > 0 && troops.All(t => t.Value > 0 && src.Troops.GetValueOrDefault(t.Key) >= t.Value)
           && src.TotalTroops - troops.Values.Sum() >= GameService.MinTroopsLeft;

    /// <summary>Up to amount troops from the province, each type in its share, leaving GameService.MinTroopsLeft.</summary>
    public static Dictionary<string, int> Take(Province src, int amount)
    {
        int total = src.TotalTroops;
        amount = Math.Min(amount, total - GameService.MinTroopsLeft);
        return total <= 0 || amount <= 0 ? new() : Scale(src.Troops, amount / (double)total);
    }

    /// <summary>Each count times the factor, rounded down; types left at zero are dropped.</summary>
    public static Dictionary<string, int> Scale(Dictionary<string, int> troops, double factor)
        => troops.Select(t => (t.Key, Count: (int)(t.Value * Math.Clamp(factor, 0, 1)))).Where(t => t.Count > 0).ToDictionary(t => t.Key, t => t.Count);
}
