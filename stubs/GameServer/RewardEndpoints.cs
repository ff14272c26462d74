// Stands in for the game's server (not in this repository): chests, shop, missions, tutorial,
// referral and league.
using Dratador.AncientDomination.Common;

namespace GameServer;

public static class RewardEndpoints
{
    public record TutorialTriggerRequest(MissionActionType ActionType);

    public record JoinLeagueRequest(string ClanId);

    /// <summary>What one opened chest gave: coins, gems, hero tokens (-1 marks a new hero) and troop cards.</summary>
    public record ChestRoll(int Coins, int Gems, Dictionary<string, int> Tokens, Dictionary<string, int> TroopCards);

    private const string DailyChest = "chest_war_spoils";
    private const int DailyGems = 5;
    // As ReferralPage tells the player: 10 gems for entering a code; the inviter gets 5 gems for each
    // of the first five invitees, 6 up to ten, 7 up to twenty and 10 beyond.
    private const int ReferralGems = 10;

    public static WebApplication MapRewards(this WebApplication app)
    {
        // ---------------- Chests (Bearer) ----------------
        app.MapGet("api/chest/list", (ServerState s, HttpContext ctx) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            lock (p)
            {
                foreach (var chest in p.Chests) Refresh(s, chest);
                return Results.Ok(p.Chests.OrderBy(c => c.SlotIndex).ToList());
            }
        });

        app.MapPost("api/chest/start-unlock/{chestId}", (ServerState s, HttpContext ctx, string chestId) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            lock (p)
            {
                if (p.Chests.FirstOrDefault(c => c.Id == chestId) is not { } chest) return Results.Text("صندوق یافت نشد.", statusCode: 404);
                if (chest.Status != ChestStatus.Locked) return Results.Text("این صندوق در حال باز شدن است.", statusCode: 400);
                if (p.Chests.Any(c => c.Status is ChestStatus.Unlocking or ChestStatus.ReadyToOpen))
                    return Results.Text("شما قبلاً یک صندوق در حال باز شدن یا آماده دریافت دارید.", statusCode: 400);
                chest.Status = ChestStatus.Unlocking;
                chest.UnlockStartTime = DateTime.UtcNow;
                return Results.Ok(chest);
            }
        });

        app.MapPost("api/chest/speed-up-unlock/{chestId}", (ServerState s, HttpContext ctx, string chestId) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            lock (p)
            {
                if (p.Chests.FirstOrDefault(c => c.Id == chestId) is not { } chest) return Results.Text("صندوق یافت نشد.", statusCode: 404);
                if (chest.Status != ChestStatus.Unlocking) return Results.Text("این صندوق در حال باز شدن نیست.", statusCode: 400);
                // One gem per started ten minutes left, as the client shows it.
                var left = chest.UnlockStartTime!.Value + s.Data.Chests[chest.ChestTemplateId].UnlockTime - DateTime.UtcNow;
                int cost = left > TimeSpan.Zero ? Math.Max(1, (int)Math.Ceiling(left.TotalMinutes / 10.0)) : 0;
                if (p.Gems < cost) return Results.Text("الماس کافی ندارید.", statusCode: 400);
                p.Gems -= cost;
                return ChestAnswer(s, p, chest);
            }
        });

        app.MapPost("api/chest/claim-reward/{chestId}", (ServerState s, HttpContext ctx, string chestId) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            lock (p)
            {
                if (p.Chests.FirstOrDefault(c => c.Id == chestId) is not { } chest) return Results.Text("صندوق یافت نشد.", statusCode: 404);
                Refresh(s, chest);
                if (chest.Status != ChestStatus.ReadyToOpen) return Results.Text("این صندوق هنوز آماده نیست.", statusCode: 400);
                return ChestAnswer(s, p, chest);
            }
        });

        // ---------------- Shop (Bearer, status envelope) ----------------
        app.MapGet("api/shop/catalog", (ServerState s) => new ShopCatalogResponse
        {
            Success = true,
            Groups = s.Catalog.OrderBy(i => i.SortOrder).GroupBy(i => i.ItemType)
                .Select(g => new ShopCatalogGroup { Category = g.Key, Items = g.ToList() }).ToList()
        });

        app.MapPost("api/shop/purchase-with-gem", (ServerState s, HttpContext ctx, PurchaseWithGemRequest req) => WithPlayer(s, ctx, p =>
        {
            var item = s.Catalog.FirstOrDefault(i => i.SystemName == req.SystemName);
            if (item == null || item.GemPrice <= 0) return Reply.Status(false, "این کالا با الماس فروخته نمی‌شود.");
            if (p.Gems < item.GemPrice) return Reply.Status(false, "الماس کافی نیست.");
            p.Gems -= item.GemPrice;
            var response = new ShopResponse { Success = true };
            if (item.ItemType == ShopItemType.Chest)
            {
                // A bought chest opens at once.
                Fill(response, Open(s, p, item.RewardChestType));
                response.RewardedChest = item.RewardChestType;
                s.Progress(p, MissionActionType.BuyShopChest);
            }
            else
            {
                p.Coins += item.RewardAmount;
                response.RewardedCoins = response.Rewarded = item.RewardAmount;
            }
            return Reply.Status(true, $"{item.DisplayName} خریداری شد.", Totals(response, p));
        }));

        app.MapPost("api/shop/redeem-giftcode", (ServerState s, HttpContext ctx, RedeemGiftcodeRequest req) => WithPlayer(s, ctx, p =>
        {
            var code = s.GiftCodes.FirstOrDefault(g => g.IsActive && string.Equals(g.Code, req.Giftcode?.Trim(), StringComparison.OrdinalIgnoreCase));
            if (code == null) return Reply.Status(false, "کد هدیه نامعتبر است.");
            var used = s.UsedGiftCodes.GetOrAdd(p.Id, _ => []);
            if (used.Contains(code.Code)) return Reply.Status(false, "این کد هدیه قبلاً استفاده شده است.");
            if (!string.IsNullOrEmpty(code.RewardChest) && s.AddChest(p, code.RewardChest) == null)
                return Reply.Status(false, "جای خالی برای صندوق ندارید.");
            used.Add(code.Code);
            p.Gems += code.RewardGems;
            p.Coins += code.RewardCoins;
            var response = new ShopResponse { Success = true, RewardedGems = code.RewardGems, RewardedCoins = code.RewardCoins, RewardedChest = code.RewardChest! };
            return Reply.Status(true, "کد هدیه با موفقیت ثبت شد.", Totals(response, p));
        }));

        app.MapPost("api/shop/buy-vip-pass", (ServerState s, HttpContext ctx) => WithPlayer(s, ctx, p =>
        {
            if (p.HasVipPass) return Reply.Status(false, "نشان فاتحان شما هنوز فعال است.");
            if (p.Gems < s.Data.VipPassPrice) return Reply.Status(false, "الماس کافی نیست.");
            p.Gems -= s.Data.VipPassPrice;
            p.IsVip = true;
            p.VipExpiryDate = DateTime.UtcNow.AddDays(30);
            return Reply.Status(true, "نشان فاتحان فعال شد.", Totals(new ShopResponse { Success = true }, p));
        }));

        app.MapPost("api/shop/exchange-gem", (ServerState s, HttpContext ctx, ExchangeGemRequest req) => WithPlayer(s, ctx, p =>
        {
            if (req.GemAmount <= 0 || p.Gems < req.GemAmount) return Reply.Status(false, "الماس کافی نیست.");
            // At the rate of the cheapest coin package.
            var rate = s.Catalog.Where(i => i.ItemType == ShopItemType.CoinPackage).OrderBy(i => i.GemPrice).First();
            int coins = req.GemAmount * rate.RewardAmount / rate.GemPrice;
            p.Gems -= req.GemAmount;
            p.Coins += coins;
            return Reply.Status(true, $"{coins} سکه دریافت شد.", Totals(new ShopResponse { Success = true, RewardedCoins = coins, Rewarded = coins }, p));
        }));

        app.MapPost("api/shop/submit-referral", (ServerState s, HttpContext ctx, SubmitReferralCodeRequest req) => WithPlayer(s, ctx, p =>
        {
            var inviter = s.Players.Values.FirstOrDefault(o => o.UniqueTag == req.ReferralCode?.Trim());
            if (inviter == null || inviter == p) return Reply.Status(false, "کد دعوت نامعتبر است.");
            if (!string.IsNullOrEmpty(p.ReferredBy)) return Reply.Status(false, "شما قبلاً کد دعوت ثبت کرده‌اید.");
            p.ReferredBy = inviter.Id;
            p.Gems += ReferralGems;
            lock (inviter)
            {
                inviter.InvitedPlayerNames.Add(p.Name);
                int n = inviter.InvitedPlayerNames.Count;
                inviter.Gems += n <= 5 ? 5 : n <= 10 ? 6 : n <= 20 ? 7 : 10;
            }
            return Reply.Status(true, $"کد دعوت ثبت شد و {ReferralGems} الماس گرفتید.", Totals(new ShopResponse { Success = true, RewardedGems = ReferralGems }, p));
        }));

        app.MapGet("api/shop/referral-info", (ServerState s, HttpContext ctx) => s.FromBearer(ctx) is { } p
            ? Results.Ok(new ReferralInfoResponse { ReferralCode = p.UniqueTag, InvitedCount = p.InvitedPlayerNames.Count, InvitedNames = [.. p.InvitedPlayerNames] })
            : Results.Unauthorized());

        app.MapPost("api/shop/claim-daily-chest", (ServerState s, HttpContext ctx) => WithPlayer(s, ctx, p =>
        {
            if (p.LastDailyChestClaimTime?.Date == DateTime.UtcNow.Date) return Reply.Status(false, "صندوق امروز را گرفته‌اید.");
            p.LastDailyChestClaimTime = DateTime.UtcNow;
            var response = new ShopResponse { Success = true };
            Fill(response, Open(s, p, DailyChest));
            s.Progress(p, MissionActionType.OpenDailyGift);
            return Reply.Status(true, "صندوق روزانه دریافت شد.", Totals(response, p));
        }));

        app.MapPost("api/shop/claim-daily-gems", (ServerState s, HttpContext ctx) => WithPlayer(s, ctx, p =>
        {
            if (p.LastDailyGemsClaimTime?.Date == DateTime.UtcNow.Date) return Reply.Status(false, "الماس امروز را گرفته‌اید.");
            p.LastDailyGemsClaimTime = DateTime.UtcNow;
            p.Gems += DailyGems;
            return Reply.Status(true, $"{DailyGems} الماس دریافت شد.", Totals(new ShopResponse { Success = true, RewardedGems = DailyGems, Rewarded = DailyGems }, p));
        }));

        app.MapPost("api/shop/log-ad-request", (ServerState s, HttpContext ctx, LogAdRequestRequest req) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            var log = new AdLog { Id = Guid.NewGuid().ToString("N"), PlayerId = p.Id, PlayerName = p.Name, RewardType = req.RewardType, RequestedAt = DateTime.UtcNow };
            s.AdLogs[log.Id] = log;
            return Results.Ok(new LogAdRequestResponse { Success = true, AdLogId = log.Id });
        });

        app.MapPost("api/shop/log-ad-result", (ServerState s, HttpContext ctx, LogAdResultRequest req) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            if (!s.AdLogs.TryGetValue(req.AdLogId ?? "", out var log) || log.PlayerId != p.Id || log.IsCompleted) return Results.NotFound();
            (log.IsCompleted, log.IsRewarded, log.ErrorMessage, log.CompletedAt) = (true, req.IsRewarded, req.ErrorMessage, DateTime.UtcNow);
            return Results.Ok();
        });

        app.MapPost("api/shop/claim-ad-reward", (ServerState s, HttpContext ctx, ClaimAdRewardRequest req) => WithPlayer(s, ctx, p =>
        {
            bool chest = req.RewardType == "Chest";
            if (!chest && req.RewardType != "Gems") return Reply.Status(false, "نوع جایزه نامعتبر است.");
            var last = chest ? p.LastAdChestClaimTime : p.LastAdGemsClaimTime;
            if (last != null && DateTime.UtcNow - last.Value < TimeSpan.FromHours(1)) return Reply.Status(false, "هنوز زمان جایزه بعدی نرسیده است.");
            // Only an ad watched to the end (logged as rewarded and not yet used) pays.
            var log = s.AdLogs.Values.FirstOrDefault(l => l.PlayerId == p.Id && l.RewardType == req.RewardType && l.IsRewarded && l.CompletedAt != null);
            if (log == null) return Reply.Status(false, "تبلیغی تا پایان دیده نشده است.");
            s.AdLogs.TryRemove(log.Id!, out _);
            var response = new ShopResponse { Success = true };
            if (chest)
            {
                p.LastAdChestClaimTime = DateTime.UtcNow;
                Fill(response, Open(s, p, DailyChest));
            }
            else
            {
                p.LastAdGemsClaimTime = DateTime.UtcNow;
                p.Gems += DailyGems;
                response.RewardedGems = response.Rewarded = DailyGems;
            }
            return Reply.Status(true, "جایزه با موفقیت دریافت شد!", Totals(response, p));
        }));

        // The store's receipts cannot be checked here, and the billing stand-in never pays.
        app.MapPost("api/shop/verify-purchase", (ServerState s, HttpContext ctx, VerifyPurchaseRequest req)
            => WithPlayer(s, ctx, p => Reply.Status(false, "خرید تایید نشد.")));

        // ---------------- Missions (PlayerToken) ----------------
        app.MapGet("api/mission/current", (ServerState s, HttpContext ctx) =>
        {
            if (s.FromPlayerToken(ctx) is not { } p) return Results.Unauthorized();
            lock (p)
            {
                if (s.CurrentMission(p) is not { } m) return Results.NotFound();
                p.IsCurrentMissionRewardReady = p.CurrentMissionProgress.All(t => t.IsCompleted);
                return Results.Ok(new MissionDisplayDto
                {
                    SequenceNumber = m.SequenceNumber, Title = m.Title, Description = m.Description, RewardCoins = m.RewardCoins,
                    RewardGems = m.RewardGems, RewardChestType = m.RewardChestType, IsReady = p.IsCurrentMissionRewardReady, Tasks = p.CurrentMissionProgress
                });
            }
        });

        app.MapPost("api/mission/claim", (ServerState s, HttpContext ctx) =>
        {
            if (s.FromPlayerToken(ctx) is not { } p) return Results.Unauthorized();
            lock (p)
            {
                if (s.CurrentMission(p) is not { } m || !p.CurrentMissionProgress.All(t => t.IsCompleted))
                    return Reply.Error("ماموریت هنوز کامل نشده است.");
                if (!string.IsNullOrEmpty(m.RewardChestType) && s.AddChest(p, m.RewardChestType) == null)
                    return Reply.Error("جای خالی برای صندوق ندارید.");
                p.Coins += m.RewardCoins;
                p.Gems += m.RewardGems;
                p.CurrentMissionSequence++;
                p.CurrentMissionProgress = [];
                p.IsCurrentMissionRewardReady = false;
                s.CurrentMission(p);
                return Results.Ok(new ClaimMissionRewardResponse
                {
                    Message = "پاداش ماموریت دریافت شد.", RewardCoins = m.RewardCoins, RewardGems = m.RewardGems,
                    RewardChestType = m.RewardChestType, NextMissionSequence = p.CurrentMissionSequence
                });
            }
        });

        app.MapPost("api/mission/verify-task", (ServerState s, HttpContext ctx, string actionType) =>
        {
            if (s.FromPlayerToken(ctx) is not { } p) return Results.Unauthorized();
            if (!Enum.TryParse<MissionActionType>(actionType, true, out var action)) return Results.Ok(new { success = false });
            // Joining a clan is checked against the profile; the other tasks count as they happen.
            if (action == MissionActionType.JoinAlliance && !string.IsNullOrEmpty(p.ClanId))
                s.Progress(p, action);
            lock (p)
                return Results.Ok(new { success = s.CurrentMission(p) != null && p.CurrentMissionProgress.Any(t => t.ActionType == action && t.IsCompleted) });
        });

        // ---------------- Tutorial (Bearer) ----------------
        app.MapPost("api/tutorial/trigger", (ServerState s, HttpContext ctx, TutorialTriggerRequest req) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            // Visits to a section count toward missions too; the server sees no other sign of them.
            if (req.ActionType is >= MissionActionType.OpenShop and <= MissionActionType.OpenArmory) s.Progress(p, req.ActionType);
            lock (p)
            {
                s.SyncTutorialStep(p);
                if (p.CurrentTutorialStep?.TargetAction == req.ActionType) p.IsTutorialRewardReady = true;
                return Results.Ok(new { success = true, isRewardReady = p.IsTutorialRewardReady, isCompleted = p.CurrentTutorialStep == null });
            }
        });

        app.MapPost("api/tutorial/claim", (ServerState s, HttpContext ctx) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            lock (p)
            {
                s.SyncTutorialStep(p);
                var step = p.CurrentTutorialStep;
                // A step with coins or gems pays once its action is done; a step without them is
                // only dialogue, which the client moves past on its own.
                if (step == null || (!p.IsTutorialRewardReady && (step.RewardCoins > 0 || step.RewardGems > 0)))
                    return Results.Ok(new { success = false, coins = 0, gems = 0, nextStepId = p.CurrentTutorialStepId });
                p.Coins += step.RewardCoins;
                p.Gems += step.RewardGems;
                if (!string.IsNullOrEmpty(step.RewardChestId)) s.AddChest(p, step.RewardChestId);
                p.CurrentTutorialStepId++;
                p.IsTutorialRewardReady = false;
                s.SyncTutorialStep(p);
                return Results.Ok(new { success = true, coins = step.RewardCoins, gems = step.RewardGems, nextStepId = p.CurrentTutorialStepId });
            }
        });

        // ---------------- League (PlayerToken) ----------------
        app.MapGet("api/league/current", (ServerState s, HttpContext ctx) =>
        {
            if (s.FromPlayerToken(ctx) is not { } p) return Results.Unauthorized();
            var league = s.CurrentLeague();
            lock (league)
            {
                foreach (var info in league.Clans.Where(c => s.Clans.ContainsKey(c.ClanId)))
                    (info.ClanName, info.MemberCount) = (s.Clans[info.ClanId].Name, s.Clans[info.ClanId].Members.Count);
                var mine = league.Clans.FirstOrDefault(c => c.ClanId == p.ClanId);
                var record = mine?.PlayerRecords.FirstOrDefault(r => r.PlayerId == p.Id);
                return Results.Ok(new LeagueStateDto
                {
                    WeekId = league.WeekId, Status = league.Status, TopClans = league.Clans.OrderByDescending(c => c.TotalMedals).ToList(),
                    IsEnrolled = mine != null, TicketsUsed = record?.TicketsUsed ?? 0, MedalsEarned = record?.MedalsEarned ?? 0
                });
            }
        });

        app.MapPost("api/league/join", (ServerState s, HttpContext ctx, JoinLeagueRequest req) =>
        {
            if (s.FromPlayerToken(ctx) is not { } p) return Results.Unauthorized();
            if (!s.Clans.TryGetValue(req.ClanId ?? "", out var clan)) return Reply.Error("قبیله یافت نشد.", 404);
            if (p.ClanId != clan.Id) return Reply.Error("شما عضو این قبیله نیستید.");
            var league = s.CurrentLeague();
            lock (league)
            {
                if (league.Status == LeagueStatus.Finished) return Reply.Error("ثبت‌نام لیگ این هفته بسته شده است.");
                if (league.Clans.Any(c => c.ClanId == clan.Id)) return Reply.Error("قبیله شما قبلاً در لیگ ثبت‌نام کرده است.");
                league.Clans.Add(new LeagueClanInfo { ClanId = clan.Id!, ClanName = clan.Name, IsBot = clan.IsBot, MemberCount = clan.Members.Count });
            }
            return Results.Ok(new { message = "Success" });
        });

        app.MapPost("api/league/claim-reward", (ServerState s, HttpContext ctx) =>
        {
            if (s.FromPlayerToken(ctx) is not { } p) return Results.Unauthorized();
            s.CurrentLeague();
            lock (p)
            {
                if (p.PendingLeagueRewardCoins <= 0) return Reply.Error("جایزه‌ای از لیگ ندارید.");
                p.Coins += p.PendingLeagueRewardCoins;
                p.PendingLeagueRewardCoins = 0;
                p.PendingLeagueRank = 0;
            }
            return Results.Ok(new { message = "Success" });
        });

        return app;
    }

    /// <summary>
    /// This week's league (weeks of the state's LeagueWeek from its LeagueStart: the first seventh is
    /// enrollment, the next three sevenths battles, the rest results; in the calendar week enrollment
    /// Saturday, battles to Tuesday, results from Wednesday). A league that has just finished pays its
    /// ranks first.
    /// </summary>
    public static WeeklyLeague CurrentLeague(this ServerState s)
    {
        var now = DateTime.UtcNow;
        var start = s.LeagueStart.AddTicks((now - s.LeagueStart).Ticks / s.LeagueWeek.Ticks * s.LeagueWeek.Ticks);
        double day = (now - start) / s.LeagueWeek * 7;
        var weekId = start.ToString(s.LeagueWeek.Ticks % TimeSpan.TicksPerDay == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss");
        foreach (var old in s.Leagues.Values.Where(l => l.WeekId != weekId)) Settle(s, old);
        var league = s.Leagues.GetOrAdd(weekId, id => new WeeklyLeague { Id = Guid.NewGuid().ToString("N"), WeekId = id });
        var status = day < 1 ? LeagueStatus.Enrollment : day < 4 ? LeagueStatus.Active : LeagueStatus.Finished;
        if (status == LeagueStatus.Finished) Settle(s, league);
        else lock (league) league.Status = status;
        return league;
    }

    /// <summary>True while the league's battles are on and every player's clan is entered in it: their match is a league match.</summary>
    public static bool InLeague(this ServerState s, params PlayerProfile[] players)
    {
        var league = s.CurrentLeague();
        lock (league) return league.Status == LeagueStatus.Active && players.All(p => league.Clans.Any(c => c.ClanId == p.ClanId));
    }

    /// <summary>A league match played for the player's clan: a ticket used and the medals won.</summary>
    public static void RecordLeagueMatch(this ServerState s, PlayerProfile p, int medals)
    {
        var league = s.CurrentLeague();
        lock (league)
        {
            if (league.Status != LeagueStatus.Active || league.Clans.FirstOrDefault(c => c.ClanId == p.ClanId) is not { } clan) return;
            var record = clan.PlayerRecords.FirstOrDefault(r => r.PlayerId == p.Id);
            if (record == null) clan.PlayerRecords.Add(record = new LeaguePlayerRecord { PlayerId = p.Id });
            record.TicketsUsed++;
            record.MedalsEarned += medals;
            clan.TotalMedals += medals;
        }
    }

    private static void Settle(ServerState s, WeeklyLeague league)
    {
        lock (league)
        {
            if (league.Status == LeagueStatus.Finished) return;
            league.Status = LeagueStatus.Finished;
            int rank = 0;
            foreach (var clanInfo in league.Clans.OrderByDescending(c => c.TotalMedals))
            {
                rank++;
                int coins = rank switch { 1 => 500, 2 => 300, 3 => 200, _ => 100 };
                foreach (var record in clanInfo.PlayerRecords.Where(r => r.TicketsUsed > 0))
                    if (s.Find(record.PlayerId) is { } player)
                        lock (player) (player.PendingLeagueRewardCoins, player.PendingLeagueRank) = (player.PendingLeagueRewardCoins + coins, rank);
                if (s.Clans.TryGetValue(clanInfo.ClanId, out var clan))
                {
                    clan.LastLeagueRank = rank;
                    clan.BestLeagueRank = clan.BestLeagueRank == 0 ? rank : Math.Min(clan.BestLeagueRank, rank);
                    if (rank == 1) clan.LeagueWins++;
                }
            }
        }
    }

    private static IResult WithPlayer(ServerState s, HttpContext ctx, Func<PlayerProfile, IResult> action)
    {
        if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
        lock (p) return action(p);
    }

    private static ShopResponse Totals(ShopResponse response, PlayerProfile p)
    {
        (response.Coins, response.Gems) = (p.Coins, p.Gems);
        return response;
    }

    private static void Fill(ShopResponse response, ChestRoll roll)
    {
        response.RewardedCoins = roll.Coins;
        response.RewardedGems = roll.Gems;
        response.RewardedTokens = roll.Tokens;
        response.RewardedTroopCards = roll.TroopCards;
    }

    /// <summary>An unlocking chest whose time is up becomes ready to open.</summary>
    private static void Refresh(ServerState s, Chest chest)
    {
        if (chest.Status == ChestStatus.Unlocking && s.Data.Chests.TryGetValue(chest.ChestTemplateId, out var info)
            && chest.UnlockStartTime + info.UnlockTime <= DateTime.UtcNow)
            chest.Status = ChestStatus.ReadyToOpen;
    }

    /// <summary>Opens the chest in its slot, frees the slot and answers the lower-case reward the client parses.</summary>
    private static IResult ChestAnswer(ServerState s, PlayerProfile p, Chest chest)
    {
        p.Chests.Remove(chest);
        var roll = Open(s, p, chest.ChestTemplateId);
        s.Progress(p, MissionActionType.OpenChest);
        return Results.Json(new { coins = roll.Coins, gems = roll.Gems, tokens = roll.Tokens, troopCards = roll.TroopCards });
    }

    /// <summary>
    /// Rolls a chest's rewards within its template's ranges and gives them to the player: coins,
    /// gems, tokens of an owned hero, maybe a new hero (by chance or when the pity counter reaches
    /// its threshold; tokens instead when every hero is owned) and troop cards.
    /// </summary>
    public static ChestRoll Open(ServerState s, PlayerProfile p, string templateId)
    {
        var r = s.Data.Chests[templateId].Reward;
        var rnd = Random.Shared;
        var tokens = new Dictionary<string, int>();
        var cards = new Dictionary<string, int>();
        void AddTokens(HeroType hero, int n)
        {
            p.HeroTokens[hero] = p.HeroTokens.GetValueOrDefault(hero) + n;
            if (tokens.GetValueOrDefault(hero.ToString()) != -1) tokens[hero.ToString()] = tokens.GetValueOrDefault(hero.ToString()) + n;
        }

        int coins = rnd.Next(r.MinCoins, r.MaxCoins + 1), gems = rnd.Next(r.MinGems, r.MaxGems + 1);
        p.Coins += coins;
        p.Gems += gems;

        int heroTokens = rnd.Next(r.MinHeroTokens, r.MaxHeroTokens + 1);
        if (heroTokens > 0 && p.UnlockedHeroes.Count > 0) AddTokens(p.UnlockedHeroes[rnd.Next(p.UnlockedHeroes.Count)], heroTokens);

        int pity = p.ChestPityCounters.GetValueOrDefault(templateId) + 1;
        if (rnd.NextDouble() * 100 < r.HeroDropChance || (r.PityThreshold > 0 && pity >= r.PityThreshold))
        {
            pity = 0;
            for (int n = rnd.Next(Math.Max(1, r.MinHeroes), Math.Max(1, r.MaxHeroes) + 1); n > 0; n--)
            {
                var locked = s.Data.Heroes.Values.Where(h => h.IsEnabled && !p.UnlockedHeroes.Contains(h.Id)).ToList();
                if (locked.Count > 0)
                {
                    var hero = locked[rnd.Next(locked.Count)].Id;
                    p.UnlockedHeroes.Add(hero);
                    p.HeroLevels[hero] = 1;
                    tokens[hero.ToString()] = -1;
                }
                else AddTokens(p.UnlockedHeroes[rnd.Next(p.UnlockedHeroes.Count)], Math.Max(1, (int)Math.Round(r.MaxHeroTokens * r.DuplicateHeroTokenPercentage / 100)));
            }
        }
        p.ChestPityCounters[templateId] = pity;

        int troopCards = rnd.Next(r.MinTroopCards, r.MaxTroopCards + 1);
        var owned = s.Data.Troops.Values.Where(t => t.IsDefaultUnlocked || p.UnlockedTroops.Contains(t.Id)).ToList();
        if (troopCards > 0 && owned.Count > 0 && rnd.NextDouble() * 100 < r.TroopDropChance)
        {
            var troop = owned[rnd.Next(owned.Count)].Id;
            p.TroopCards[troop] = p.TroopCards.GetValueOrDefault(troop) + troopCards;
            cards[troop] = troopCards;
        }
        return new ChestRoll(coins, gems, tokens, cards);
    }
}
