// Stands in for the game's server (not in this repository): the in-memory store every endpoint and hub reads and
// writes. Mutations of one player lock that player's profile object. The league week is the calendar
// week from Saturday unless LeagueWeekSeconds is configured (e.g. --LeagueWeekSeconds 700): then weeks
// of that length follow one another from the server's start.
using System.Collections.Concurrent;
using System.Text.Json;
using Dratador.AncientDomination.Common;

namespace GameServer;

public class ServerState
{
    /// <summary>The game data served by gamedata/sync (003's defaults plus troops and quests).</summary>
    public GameDataDoc Data { get; } = GameData.Create();

    /// <summary>Players by id; the stored profile is the one sent to its owner.</summary>
    public ConcurrentDictionary<string, PlayerProfile> Players { get; } = new();

    /// <summary>Session token to player id.</summary>
    public ConcurrentDictionary<string, string> Tokens { get; } = new();

    public ConcurrentQueue<PlayerHistoryRecord> History { get; } = new();

    public List<ProgressionLevel> Levels { get; } = GameData.CreateProgressionLevels();

    public List<BaseMission> Missions { get; } = GameData.CreateMissions();

    public List<ShopItemDto> Catalog { get; }

    public List<GiftCode> GiftCodes { get; } = GameData.CreateGiftCodes();

    /// <summary>Gift codes each player has redeemed, by player id.</summary>
    public ConcurrentDictionary<string, HashSet<string>> UsedGiftCodes { get; } = new();

    public ConcurrentDictionary<string, AdLog> AdLogs { get; } = new();

    /// <summary>Clans by id (kept by ClanEndpoints; the league reads names and members from here).</summary>
    public ConcurrentDictionary<string, Clan> Clans { get; } = new();

    /// <summary>Weekly leagues by week id.</summary>
    public ConcurrentDictionary<string, WeeklyLeague> Leagues { get; } = new();

    /// <summary>The length of a league week and the start of the first one (CurrentLeague counts the weeks from it).</summary>
    public TimeSpan LeagueWeek { get; }

    public DateTime LeagueStart { get; }

    public ServerState(IConfiguration config)
    {
        Catalog = GameData.CreateCatalog(Data);
        // 2000-01-01 was a Saturday.
        (LeagueWeek, LeagueStart) = config.GetValue<double?>("LeagueWeekSeconds") is { } seconds
            ? (TimeSpan.FromSeconds(seconds), DateTime.UtcNow) : (TimeSpan.FromDays(7), new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc));
    }

    public PlayerProfile? Find(string? playerId)
        => playerId != null && Players.TryGetValue(playerId, out var p) ? p : null;

    public PlayerProfile? ByToken(string? token)
        => token != null && Tokens.TryGetValue(token, out var id) ? Find(id) : null;

    /// <summary>The player of an <c>Authorization: Bearer token</c> header.</summary>
    public PlayerProfile? FromBearer(HttpContext ctx)
    {
        var auth = ctx.Request.Headers.Authorization.ToString();
        return auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? ByToken(auth[7..].Trim()) : null;
    }

    /// <summary>The player of a <c>PlayerToken: token</c> header (league, missions, clans).</summary>
    public PlayerProfile? FromPlayerToken(HttpContext ctx) => ByToken(ctx.Request.Headers["PlayerToken"].ToString());

    /// <summary>Registers a new player with a fresh id, tag and session token.</summary>
    public PlayerProfile AddPlayer(PlayerProfile p)
    {
        p.Id = Guid.NewGuid().ToString("N");
        p.Token = Guid.NewGuid().ToString("N");
        do p.UniqueTag = Random.Shared.Next(100000, 1000000).ToString();
        while (Players.Values.Any(o => o.UniqueTag == p.UniqueTag));
        Players[p.Id] = p;
        Tokens[p.Token] = p.Id;
        return p;
    }

    /// <summary>A copy for other players to see: the same profile without its session token.</summary>
    public static PlayerProfile PublicView(PlayerProfile p)
    {
        PlayerProfile copy;
        lock (p) copy = JsonSerializer.Deserialize<PlayerProfile>(JsonSerializer.Serialize(p, JsonSerializerOptions.Web), JsonSerializerOptions.Web)!;
        copy.Token = string.Empty;
        return copy;
    }

    /// <summary>Puts a locked chest of the template into the first free slot (0..2); null when all are full.</summary>
    public Chest? AddChest(PlayerProfile p, string templateId)
    {
        lock (p)
        {
            var slot = Enumerable.Range(0, 3).FirstOrDefault(i => p.Chests.All(c => c.SlotIndex != i), -1);
            if (slot < 0 || !Data.Chests.ContainsKey(templateId)) return null;
            var chest = new Chest { ChestTemplateId = templateId, Status = ChestStatus.Locked, SlotIndex = slot };
            p.Chests.Add(chest);
            return chest;
        }
    }

    public void AddHistory(PlayerHistoryRecord record)
    {
        record.Id ??= Guid.NewGuid().ToString("N");
        History.Enqueue(record);
    }

    /// <summary>Sets the profile's tutorial step from its step id (null once the quests are done).</summary>
    public void SyncTutorialStep(PlayerProfile p)
        => p.CurrentTutorialStep = Data.Quests.GetValueOrDefault(p.CurrentTutorialStepId.ToString())!;

    /// <summary>
    /// Counts an action toward the player's current mission (e.g. a won battle, a donation); the
    /// mission's reward becomes claimable once every task is done.
    /// </summary>
    public void Progress(PlayerProfile p, MissionActionType action, int amount = 1)
    {
        lock (p)
        {
            if (CurrentMission(p) is null) return;
            foreach (var task in p.CurrentMissionProgress.Where(t => t.ActionType == action))
                task.CurrentValue = Math.Min(task.TargetValue, task.CurrentValue + amount);
            p.IsCurrentMissionRewardReady = p.CurrentMissionProgress.All(t => t.IsCompleted);
        }
    }

    /// <summary>The player's current mission template, its task progress started on first use; null after the last.</summary>
    public BaseMission? CurrentMission(PlayerProfile p)
    {
        lock (p)
        {
            var mission = Missions.FirstOrDefault(m => m.SequenceNumber == p.CurrentMissionSequence);
            if (mission != null && p.CurrentMissionProgress.Count == 0)
                p.CurrentMissionProgress = mission.Tasks.Select(t => new MissionTaskProgress
                {
                    ActionType = t.ActionType, TargetParameter = t.TargetParameter, TargetValue = t.TargetValue,
                    PersianName = t.PersianName, Description = t.Description
                }).ToList();
            return mission;
        }
    }
}
