// Stands in for the game's server (not in this repository): clans over HTTP (the PlayerToken
// header; mutations answer with the status envelope). The /clanhub hub is in ClanHub.cs.
using Dratador.AncientDomination.Common;

namespace GameServer;

public static class ClanEndpoints
{
    /// <summary>Gems a new clan costs; the client takes the same 50 off its own copy.</summary>
    private const int CreateCost = 50;

    /// <summary>Clan members, roles, join requests and chat requests change under this one lock.</summary>
    internal static readonly object Gate = new();

    public static IServiceCollection AddClans(this IServiceCollection services)
    {
        return services.AddSingleton<ClanChat>();
    }

    public static WebApplication MapClans(this WebApplication app)
    {
        app.MapHub<ClanHub>("/clanhub");

        app.MapPost("api/clan/create", (ServerState s, HttpContext ctx, CreateClanDto dto) => WithPlayer(s, ctx, p =>
        {
            var name = dto.Name?.Trim();
            if (!string.IsNullOrEmpty(p.ClanId)) return Reply.Status(false, "شما در حال حاضر عضو یک اتحاد هستید.");
            if (string.IsNullOrEmpty(name) || name.Length is < 3 or > 20) return Reply.Status(false, "نام اتحاد باید بین ۳ تا ۲۰ کاراکتر باشد.");
            if (s.Clans.Values.Any(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)))
                return Reply.Status(false, "اتحادی با این نام وجود دارد.");
            if (p.Gems < CreateCost) return Reply.Status(false, "الماس کافی برای ساخت اتحاد ندارید. ۵۰ الماس نیاز است.");
            var clan = new Clan
            {
                Id = NewId(), Name = name, Username = dto.Username?.Trim() ?? "", Bio = dto.Bio?.Trim() ?? "",
                FlagIcon = dto.FlagIcon ?? "", JoinSetting = dto.JoinSetting, MinTrophies = Math.Max(0, dto.MinTrophies), LeaderId = p.Id
            };
            lock (p) p.Gems -= CreateCost;
            AddMember(s, clan, p, ClanRole.Leader);
            s.Clans[clan.Id] = clan;
            // The client toasts its own success text, so this message stays empty.
            return Reply.Status(true, "", View<ClanSummaryDto>(s, clan));
        }));

        app.MapGet("api/clan/{clanId}", (ServerState s, ClanChat chat, string clanId) =>
        {
            if (!s.Clans.TryGetValue(clanId, out var clan)) return Results.NotFound();
            var online = chat.Online(clanId);
            lock (Gate)
            {
                var detail = View<ClanDetailDto>(s, clan);
                foreach (var m in clan.Members) m.IsOnline = online.Contains(m.UserId);
                detail.Bio = clan.Bio;
                detail.LeaderId = clan.LeaderId;
                detail.CreatedAt = clan.CreatedAt;
                detail.Members = clan.Members.OrderByDescending(m => m.Role).ThenByDescending(m => m.Trophies).ToList();
                detail.JoinRequests = clan.JoinRequests.Where(r => r.Status == JoinRequestStatus.Pending).ToList();
                (detail.LeagueWins, detail.LastLeagueRank, detail.BestLeagueRank) = (clan.LeagueWins, clan.LastLeagueRank, clan.BestLeagueRank);
                return Results.Ok(detail);
            }
        });

        // One row per weekly league the clan took part in, newest first; the rank is by medals.
        app.MapGet("api/clan/{clanId}/leagues", (ServerState s, string clanId) =>
        {
            var rows = new List<ClanLeagueHistoryDto>();
            foreach (var league in s.Leagues.Values.OrderByDescending(l => l.WeekId))
                lock (league)
                {
                    var ranked = league.Clans.OrderByDescending(c => c.TotalMedals).ToList();
                    int i = ranked.FindIndex(c => c.ClanId == clanId);
                    if (i >= 0)
                        rows.Add(new ClanLeagueHistoryDto
                        {
                            WeekId = league.WeekId, Rank = i + 1, MedalsEarned = ranked[i].TotalMedals,
                            MatchesPlayed = ranked[i].PlayerRecords.Sum(r => r.TicketsUsed)
                        });
                }
            return rows;
        });

        app.MapGet("api/clan/{clanId}/messages", (ClanChat chat, string clanId, int? skip, int? take)
            => chat.Page(clanId, Math.Max(0, skip ?? 0), Math.Clamp(take ?? 50, 1, 100)));

        app.MapGet("api/clan/search", (ServerState s, string? query, ClanJoinSetting? joinSetting, int? skip, int? take) =>
        {
            query = query?.Trim();
            lock (Gate)
                return s.Clans.Values
                    .Where(c => string.IsNullOrEmpty(query) || c.Name.Contains(query, StringComparison.OrdinalIgnoreCase)
                        || (c.Username?.Contains(query, StringComparison.OrdinalIgnoreCase) ?? false))
                    .Where(c => joinSetting == null || c.JoinSetting == joinSetting)
                    .Select(c => View<ClanSummaryDto>(s, c))
                    .OrderByDescending(c => c.TotalScore).ThenBy(c => c.Name)
                    .Skip(Math.Max(0, skip ?? 0)).Take(Math.Clamp(take ?? 20, 1, 100)).ToList();
        });

        // Open clans take the player at once; request-only clans get a join request for their leaders.
        app.MapPost("api/clan/{clanId}/join", (ServerState s, HttpContext ctx, string clanId) => WithPlayer(s, ctx, p =>
        {
            if (!s.Clans.TryGetValue(clanId, out var clan)) return Reply.Status(false, "اتحاد یافت نشد.");
            if (!string.IsNullOrEmpty(p.ClanId)) return Reply.Status(false, "شما در حال حاضر عضو یک اتحاد هستید.");
            if (p.TotalScore < clan.MinTrophies) return Reply.Status(false, $"برای عضویت در این اتحاد دست‌کم {clan.MinTrophies} امتیاز لازم است.");
            if (clan.JoinSetting == ClanJoinSetting.Closed) return Reply.Status(false, "این اتحاد عضو جدید نمی‌پذیرد.");
            if (clan.JoinSetting == ClanJoinSetting.InviteOnly)
            {
                if (clan.JoinRequests.Any(r => r.UserId == p.Id && r.Status == JoinRequestStatus.Pending))
                    return Reply.Status(false, "درخواست شما در انتظار بررسی است.");
                clan.JoinRequests.Add(new ClanJoinRequest
                {
                    Id = NewId(), ClanId = clan.Id!, UserId = p.Id, UserName = p.Name, UserTrophies = p.TotalScore, Status = JoinRequestStatus.Pending
                });
                return Reply.Status(true, "درخواست عضویت ارسال شد.");
            }
            AddMember(s, clan, p, ClanRole.Member);
            return Reply.Status(true, $"به اتحاد {clan.Name} پیوستید.");
        }));

        // A leaving leader hands the clan to the highest-ranked, longest-serving member; the last one out closes it.
        app.MapPost("api/clan/leave", (ServerState s, ClanChat chat, HttpContext ctx) => WithPlayer(s, ctx, p =>
        {
            if (MyClan(s, p) is not { } clan) return Reply.Status(false, "شما عضو اتحادی نیستید.");
            RemoveMember(s, chat, clan, p.Id);
            if (clan.Members.Count == 0) Disband(s, chat, clan);
            else if (clan.LeaderId == p.Id)
            {
                var next = clan.Members.OrderByDescending(m => m.Role).ThenBy(m => m.JoinedAt).First();
                next.Role = ClanRole.Leader;
                clan.LeaderId = next.UserId;
            }
            return Reply.Status(true, "");
        }));

        app.MapDelete("api/clan/delete", (ServerState s, ClanChat chat, HttpContext ctx) => WithPlayer(s, ctx, p =>
        {
            if (MyClan(s, p) is not { } clan) return Reply.Status(false, "شما عضو اتحادی نیستید.");
            if (clan.LeaderId != p.Id) return Reply.Status(false, "فقط امپراتور می‌تواند اتحاد را حذف کند.");
            foreach (var m in clan.Members.ToList()) RemoveMember(s, chat, clan, m.UserId);
            Disband(s, chat, clan);
            return Reply.Status(true, "");
        }));

        // The name stays; a request without a flag keeps the old one.
        app.MapPost("api/clan/update", (ServerState s, HttpContext ctx, UpdateClanDto dto) => WithPlayer(s, ctx, p =>
        {
            if (MyClan(s, p) is not { } clan) return Reply.Status(false, "شما عضو اتحادی نیستید.");
            if (RoleOf(clan, p.Id) < ClanRole.CoLeader) return Reply.Status(false, "فقط امپراتور و فرماندهان می‌توانند اتحاد را ویرایش کنند.");
            clan.Username = dto.Username?.Trim() ?? "";
            clan.Bio = dto.Bio?.Trim() ?? "";
            if (!string.IsNullOrEmpty(dto.FlagIcon)) clan.FlagIcon = dto.FlagIcon;
            clan.JoinSetting = dto.JoinSetting;
            clan.MinTrophies = Math.Max(0, dto.MinTrophies);
            return Reply.Status(true, "");
        }));

        // Leaders and commanders remove members of a lower rank.
        app.MapPost("api/clan/kick/{memberUserId}", (ServerState s, ClanChat chat, HttpContext ctx, string memberUserId) => WithPlayer(s, ctx, p =>
        {
            if (MyClan(s, p) is not { } clan) return Reply.Status(false, "شما عضو اتحادی نیستید.");
            if (clan.Members.FirstOrDefault(m => m.UserId == memberUserId) is not { } target) return Reply.Status(false, "این بازیکن عضو اتحاد شما نیست.");
            var myRole = RoleOf(clan, p.Id);
            if (myRole < ClanRole.CoLeader || myRole <= target.Role) return Reply.Status(false, "اجازه‌ی اخراج این عضو را ندارید.");
            RemoveMember(s, chat, clan, memberUserId);
            return Reply.Status(true, "");
        }));

        // A commander acts on lower ranks and gives at most their own rank; the leader gives any, and
        // handing on the leadership makes the old leader a commander.
        app.MapPost("api/clan/role/{memberUserId}", (ServerState s, HttpContext ctx, string memberUserId, ClanRole newRole) => WithPlayer(s, ctx, p =>
        {
            if (MyClan(s, p) is not { } clan) return Reply.Status(false, "شما عضو اتحادی نیستید.");
            if (memberUserId == p.Id || clan.Members.FirstOrDefault(m => m.UserId == memberUserId) is not { } target)
                return Reply.Status(false, "این بازیکن عضو اتحاد شما نیست.");
            var me = clan.Members.First(m => m.UserId == p.Id);
            bool allowed = me.Role == ClanRole.Leader || (me.Role == ClanRole.CoLeader && target.Role < me.Role && newRole <= me.Role);
            if (!allowed || !Enum.IsDefined(newRole)) return Reply.Status(false, "اجازه‌ی تغییر مقام این عضو را ندارید.");
            target.Role = newRole;
            if (newRole == ClanRole.Leader)
            {
                me.Role = ClanRole.CoLeader;
                clan.LeaderId = target.UserId;
            }
            return Reply.Status(true, "");
        }));

        app.MapPost("api/clan/request/{requestId}/process", (ServerState s, HttpContext ctx, string requestId, bool accept) => WithPlayer(s, ctx, p =>
        {
            if (MyClan(s, p) is not { } clan || clan.JoinRequests.FirstOrDefault(r => r.Id == requestId && r.Status == JoinRequestStatus.Pending) is not { } request)
                return Reply.Status(false, "درخواست یافت نشد.");
            if (RoleOf(clan, p.Id) < ClanRole.CoLeader) return Reply.Status(false, "فقط امپراتور و فرماندهان به درخواست‌ها پاسخ می‌دهند.");
            if (!accept)
            {
                request.Status = JoinRequestStatus.Rejected;
                return Reply.Status(true, "");
            }
            if (s.Find(request.UserId) is not { } user || !string.IsNullOrEmpty(user.ClanId))
            {
                request.Status = JoinRequestStatus.Rejected;
                return Reply.Status(false, "این بازیکن اکنون عضو اتحاد دیگری است.");
            }
            request.Status = JoinRequestStatus.Accepted;
            AddMember(s, clan, user, ClanRole.Member);
            return Reply.Status(true, "");
        }));

        app.MapGet("api/clan/my-requests", (ServerState s, HttpContext ctx) =>
        {
            if (s.FromPlayerToken(ctx) is not { } p) return Results.Unauthorized();
            lock (Gate)
                return Results.Ok(s.Clans.Values
                    .SelectMany(c => c.JoinRequests.Where(r => r.UserId == p.Id).Select(r => new MyJoinRequestDto
                    {
                        RequestId = r.Id, ClanId = c.Id!, ClanName = c.Name, Status = r.Status, RequestedAt = r.RequestedAt
                    }))
                    .OrderByDescending(r => r.RequestedAt).ToList());
        });

        app.MapPost("api/clan/requests/{requestId}/cancel", (ServerState s, HttpContext ctx, string requestId) => WithPlayer(s, ctx, p =>
        {
            foreach (var clan in s.Clans.Values)
                if (clan.JoinRequests.RemoveAll(r => r.Id == requestId && r.UserId == p.Id && r.Status == JoinRequestStatus.Pending) > 0)
                    return Reply.Status(true, "درخواست عضویت لغو شد.");
            return Reply.Status(false, "درخواست یافت نشد.");
        }));

        return app;
    }

    public static string NewId() => Guid.NewGuid().ToString("N");

    private static IResult WithPlayer(ServerState s, HttpContext ctx, Func<PlayerProfile, IResult> action)
    {
        if (s.FromPlayerToken(ctx) is not { } p) return Results.Unauthorized();
        lock (Gate) return action(p);
    }

    private static Clan? MyClan(ServerState s, PlayerProfile p)
        => p.ClanId != null && s.Clans.TryGetValue(p.ClanId, out var clan) ? clan : null;

    private static ClanRole RoleOf(Clan clan, string userId)
        => clan.Members.FirstOrDefault(m => m.UserId == userId)?.Role ?? ClanRole.Member;

    private static void AddMember(ServerState s, Clan clan, PlayerProfile p, ClanRole role)
    {
        clan.Members.Add(new ClanMember { UserId = p.Id, Role = role });
        lock (p) p.ClanId = clan.Id;
        Sync(s, clan);
    }

    /// <summary>Takes a member out of the clan, its profile and its chat group.</summary>
    private static void RemoveMember(ServerState s, ClanChat chat, Clan clan, string userId)
    {
        clan.Members.RemoveAll(m => m.UserId == userId);
        if (s.Find(userId) is { } p)
            lock (p)
                if (p.ClanId == clan.Id) p.ClanId = null;
        chat.Forget(clan.Id!, userId);
    }

    private static void Disband(ServerState s, ClanChat chat, Clan clan)
    {
        s.Clans.TryRemove(clan.Id!, out _);
        chat.Drop(clan.Id!);
    }

    /// <summary>Copies each member's name, avatar, hero and trophies from the profile; the clan's score is their sum.</summary>
    private static void Sync(ServerState s, Clan clan)
    {
        foreach (var m in clan.Members)
            if (s.Find(m.UserId) is { } p)
                (m.Name, m.Avatar, m.HeroType, m.Trophies, m.Level) = (p.Name, p.Avatar ?? "", p.HeroType, p.TotalScore, p.Level);
        clan.TotalScore = clan.Members.Sum(m => m.Trophies);
    }

    private static T View<T>(ServerState s, Clan clan) where T : ClanSummaryDto, new()
    {
        Sync(s, clan);
        return new T
        {
            Id = clan.Id!, Name = clan.Name, Username = clan.Username, FlagIcon = clan.FlagIcon, MemberCount = clan.Members.Count,
            TotalScore = clan.TotalScore, Level = clan.Level, JoinSetting = clan.JoinSetting, MinTrophies = clan.MinTrophies
        };
    }
}
