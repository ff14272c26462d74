// Stands in for the game's server (not in this repository): start-up, account, heroes, troops,
// progression, leaderboard and history.
using Dratador.AncientDomination.Common;
using Microsoft.AspNetCore.Mvc;

namespace GameServer;

public static class AccountEndpoints
{
    public record SelectHeroRequest(HeroType HeroType, FactionType Faction);

    public record UpdateAllocationsRequest(List<PlayerTroopAllocation> Allocations);

    public static WebApplication MapAccount(this WebApplication app)
    {
        // The version and maintenance state come from the configuration (e.g. --LatestVersion 1.2.0).
        app.MapGet("api/game/version", (IConfiguration config) => new AppStatusResponse
        {
            LatestVersion = config["LatestVersion"] ?? "1.0.0",
            ForceUpdate = config.GetValue<bool>("ForceUpdate"),
            DownloadUrl = config["DownloadUrl"] ?? "",
            ApiVersion = "1",
            IsMaintenanceMode = config.GetValue<bool>("Maintenance"),
            MaintenanceEstimatedEndTime = config.GetValue<DateTime?>("MaintenanceEnd")?.ToUniversalTime(),
            IsSuccess = true
        });

        app.MapGet("api/gamedata/sync", (ServerState s) => s.Data);

        app.MapPost("api/auth/guest-login", (ServerState s) =>
        {
            var p = s.AddPlayer(new PlayerProfile());
            // One word, as SettingsPage's name rule asks (letters and digits, 3 to 15).
            p.Name = "فرمانده" + p.UniqueTag;
            p.HeroLevels[p.HeroType] = 1;
            p.UnlockedTroops = s.Data.Troops.Values.Where(t => t.IsDefaultUnlocked).Select(t => t.Id).ToList();
            // The first three troops share the army as the barracks would split it (34/33/33).
            p.ActiveTroops = p.UnlockedTroops.Take(3).Select((id, i) => new PlayerTroopAllocation { TroopId = id, Percentage = i == 0 ? 34 : 33 }).ToList();
            s.AddChest(p, "chest_war_spoils");
            s.SyncTutorialStep(p);
            return new AuthResponse { Token = p.Token, Profile = p };
        });

        app.MapGet("api/auth/my-profile", (ServerState s, HttpContext ctx) =>
        {
            // A league week just ended pays its ranks first: the reward to claim is on the profile.
            s.CurrentLeague();
            return s.FromBearer(ctx) is { } p ? Results.Ok(p) : Results.Unauthorized();
        });

        // The sign-in services send the browser back here with a grant code; this stand-in cannot trade it for the
        // account's details, so the code stands for the linked account. The player keeps its identity and token.
        app.MapGet("api/auth/callback/{token}", (ServerState s, string token, string? code)
            => LinkAccount(s, token, code, p => (p.VerifiedByEhrazkon, p.Mobile) = (true, code)));

        app.MapGet("api/auth/bazaar-callback", (ServerState s, string? state, string? code)
            => LinkAccount(s, state, code, p => p.BazaarAccountId = code!));

        app.MapGet("api/player/{playerId}/profile", (ServerState s, string playerId)
            => s.Find(playerId) is { } p ? Results.Ok(ServerState.PublicView(p)) : Results.NotFound());

        app.MapPost("api/player/profile", (ServerState s, UpdateProfileRequest req) =>
        {
            if (s.ByToken(req.Token) is not { } p) return Results.Unauthorized();
            lock (p)
            {
                if (!string.IsNullOrWhiteSpace(req.Name)) p.Name = req.Name.Trim();
                if (req.Avatar != null) p.Avatar = req.Avatar;
            }
            return Results.Ok(p);
        });

        app.MapGet("api/game/heroes", (ServerState s) => s.Data.Heroes.Values);

        app.MapPost("api/player/unlock-hero", (ServerState s, HttpContext ctx, [FromBody] HeroType heroType) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            if (!s.Data.Heroes.TryGetValue(heroType.ToString(), out var hero) || !hero.IsEnabled)
                return Reply.Error("این قهرمان در دسترس نیست.");
            lock (p)
            {
                int tokens = p.HeroTokens.GetValueOrDefault(heroType);
                int requiredTokens = hero.Levels.TryGetValue(1, out var first) ? first.RequiredTokens : 0;
                if (p.UnlockedHeroes.Contains(heroType)) return Reply.Error("این قهرمان قبلاً آزاد شده است.");
                if (p.Level < hero.UnlockLevel) return Reply.Error($"این قهرمان در سطح {hero.UnlockLevel} آزاد می‌شود.");
                if (tokens < requiredTokens) return Reply.Error("نشان کافی ندارید.");
                if (p.Coins < hero.UnlockCost) return Reply.Error("سکه کافی ندارید.");
                p.Coins -= hero.UnlockCost;
                p.HeroTokens[heroType] = tokens - requiredTokens;
                p.UnlockedHeroes.Add(heroType);
                p.HeroLevels[heroType] = 1;
            }
            return Results.Ok();
        });

        app.MapPost("api/player/upgrade-hero", (ServerState s, HttpContext ctx, [FromBody] HeroType heroType) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            if (!s.Data.Heroes.TryGetValue(heroType.ToString(), out var hero))
                return Reply.Error("قهرمان یافت نشد.");
            lock (p)
            {
                if (!p.UnlockedHeroes.Contains(heroType)) return Reply.Error("این قهرمان هنوز آزاد نشده است.");
                int level = p.HeroLevels.GetValueOrDefault(heroType, 1);
                if (!hero.Levels.TryGetValue(level + 1, out var next)) return Reply.Error("قهرمان در بالاترین سطح است.");
                int tokens = p.HeroTokens.GetValueOrDefault(heroType);
                if (p.Level < next.RequiredUserLevel) return Reply.Error($"برای این ارتقا به سطح {next.RequiredUserLevel} نیاز دارید.");
                if (tokens < next.RequiredTokens) return Reply.Error("نشان کافی ندارید.");
                if (p.Coins < next.UpgradeCost) return Reply.Error("سکه کافی ندارید.");
                p.Coins -= next.UpgradeCost;
                p.HeroTokens[heroType] = tokens - next.RequiredTokens;
                p.HeroLevels[heroType] = level + 1;
            }
            return Results.Ok();
        });

        app.MapPost("api/player/select-hero", (ServerState s, HttpContext ctx, SelectHeroRequest req) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            if (!s.Data.Heroes.TryGetValue(req.HeroType.ToString(), out var hero) || hero.Faction != req.Faction)
                return Reply.Error("قهرمان یا امپراتوری نامعتبر است.");
            lock (p)
            {
                if (!p.UnlockedHeroes.Contains(req.HeroType)) return Reply.Error("این قهرمان هنوز آزاد نشده است.");
                p.HeroType = req.HeroType;
                p.Faction = req.Faction;
            }
            return Results.Ok();
        });

        app.MapPost("api/player/upgrade-troop", (ServerState s, HttpContext ctx, [FromBody] string troopId) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            if (!s.Data.Troops.TryGetValue(troopId, out var troop)) return Reply.Error("نیرو یافت نشد.");
            lock (p)
            {
                if (!troop.IsDefaultUnlocked && !p.UnlockedTroops.Contains(troopId)) return Reply.Error("این نیرو هنوز آزاد نشده است.");
                int level = p.TroopLevels.GetValueOrDefault(troopId, 1);
                if (!troop.Levels.TryGetValue(level + 1, out var next)) return Reply.Error("نیرو در بالاترین سطح است.");
                int cards = p.TroopCards.GetValueOrDefault(troopId);
                if (cards < next.RequiredCards) return Reply.Error("کارت کافی ندارید.");
                if (p.Coins < next.UpgradeCost) return Reply.Error("سکه کافی ندارید.");
                p.Coins -= next.UpgradeCost;
                p.TroopCards[troopId] = cards - next.RequiredCards;
                p.TroopLevels[troopId] = level + 1;
            }
            return Results.Ok();
        });

        app.MapPost("api/player/update-allocations", (ServerState s, HttpContext ctx, UpdateAllocationsRequest req) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            var allocations = req.Allocations ?? [];
            // Up to three different troops the player owns, splitting the whole army.
            bool owned = allocations.All(a => s.Data.Troops.TryGetValue(a.TroopId ?? "", out var t) && (t.IsDefaultUnlocked || p.UnlockedTroops.Contains(a.TroopId!)));
            if (allocations.Count > 3 || allocations.Select(a => a.TroopId).Distinct().Count() != allocations.Count || !owned
                || allocations.Any(a => a.Percentage < 0) || (allocations.Count > 0 && allocations.Sum(a => a.Percentage) != 100))
                return Reply.Error("چینش سپاه نامعتبر است.");
            lock (p) p.ActiveTroops = allocations;
            return Results.Ok();
        });

        app.MapGet("api/progression/levels", (ServerState s) => s.Levels);

        app.MapPost("api/progression/claim/{level:int}", (ServerState s, HttpContext ctx, int level)
            => s.FromBearer(ctx) is { } p ? ClaimLevel(s, p, level, premium: false) : Results.Unauthorized());

        app.MapPost("api/progression/claim-premium/{level:int}", (ServerState s, HttpContext ctx, int level)
            => s.FromBearer(ctx) is { } p ? ClaimLevel(s, p, level, premium: true) : Results.Unauthorized());

        app.MapPost("api/progression/claim-all", (ServerState s, HttpContext ctx) =>
        {
            if (s.FromBearer(ctx) is not { } p) return Results.Unauthorized();
            var response = new ShopResponse { Success = true };
            int count = 0;
            lock (p)
            {
                foreach (var lv in s.Levels.Where(l => l.RequiredScore <= p.TotalScore))
                {
                    if (!p.ClaimedProgressionLevels.Contains(lv.Level)
                        && Grant(s, p, lv.NormalRewardType, lv.NormalRewardAmount, lv.NormalRewardTargetId, response) == null)
                    { p.ClaimedProgressionLevels.Add(lv.Level); count++; }
                    if (p.HasVipPass && !p.ClaimedPremiumProgressionLevels.Contains(lv.Level)
                        && Grant(s, p, lv.VipRewardType, lv.VipRewardAmount, lv.VipRewardTargetId, response) == null)
                    { p.ClaimedPremiumProgressionLevels.Add(lv.Level); count++; }
                }
                (response.Coins, response.Gems) = (p.Coins, p.Gems);
            }
            return count == 0
                ? Reply.Status(false, "جایزه‌ای برای دریافت وجود ندارد.")
                : Reply.Status(true, $"{count} جایزه دریافت شد.", response);
        });

        app.MapGet("api/leaderboard/top", (ServerState s) => s.Players.Values.Where(p => !p.IsBot)
            .OrderByDescending(p => p.TotalScore).ThenByDescending(p => p.Wins).Take(100).Select(ServerState.PublicView));

        app.MapGet("api/PlayerHistory/{playerId}", (ServerState s, string playerId, int? skip, int? take) => s.History
            .Where(r => r.PlayerId == playerId).OrderByDescending(r => r.Date)
            .Skip(Math.Max(0, skip ?? 0)).Take(Math.Clamp(take ?? 20, 1, 100)));

        return app;
    }

    /// <summary>Links the signed-in account to the token's player and sends the browser back to the app.</summary>
    private static IResult LinkAccount(ServerState s, string? token, string? code, Action<PlayerProfile> link)
    {
        if (string.IsNullOrEmpty(code) || s.ByToken(token) is not { } p)
            return Results.Redirect("ancientdomination://auth?token=error_sign_in_failed");
        lock (p) link(p);
        return Results.Redirect("ancientdomination://auth?token=" + Uri.EscapeDataString(p.Token));
    }

    private static IResult ClaimLevel(ServerState s, PlayerProfile p, int level, bool premium)
    {
        var lv = s.Levels.FirstOrDefault(l => l.Level == level);
        if (lv == null) return Reply.Status(false, "این مرحله وجود ندارد.");
        var response = new ShopResponse { Success = true };
        lock (p)
        {
            var claimed = premium ? p.ClaimedPremiumProgressionLevels : p.ClaimedProgressionLevels;
            if (p.TotalScore < lv.RequiredScore) return Reply.Status(false, "هنوز به این مرحله نرسیده‌اید.");
            if (claimed.Contains(level)) return Reply.Status(false, "این جایزه قبلاً دریافت شده است.");
            if (premium && !p.HasVipPass) return Reply.Status(false, "برای جوایز ویژه به نشان فاتحان نیاز دارید.");
            var error = premium
                ? Grant(s, p, lv.VipRewardType, lv.VipRewardAmount, lv.VipRewardTargetId, response)
                : Grant(s, p, lv.NormalRewardType, lv.NormalRewardAmount, lv.NormalRewardTargetId, response);
            if (error != null) return Reply.Status(false, error);
            claimed.Add(level);
            (response.Coins, response.Gems) = (p.Coins, p.Gems);
        }
        return Reply.Status(true, "جایزه دریافت شد.", response);
    }

    /// <summary>Gives one progression reward and notes it in the response; an error text when it cannot be given.</summary>
    private static string? Grant(ServerState s, PlayerProfile p, RewardType type, int amount, string? targetId, ShopResponse response)
    {
        switch (type)
        {
            case RewardType.Coin:
                p.Coins += amount; response.RewardedCoins += amount; response.Rewarded += amount;
                break;
            case RewardType.Gem:
                p.Gems += amount; response.RewardedGems += amount; response.Rewarded += amount;
                break;
            case RewardType.Chest:
                if (s.AddChest(p, targetId ?? "") == null) return "جای خالی برای صندوق ندارید.";
                response.RewardedChest = targetId!;
                break;
            case RewardType.Hero:
                if (!Enum.TryParse<HeroType>(targetId, out var hero)) return "قهرمان یافت نشد.";
                if (p.UnlockedHeroes.Contains(hero))
                {
                    // A hero already owned comes as tokens of that hero instead.
                    int tokens = Math.Max(1, amount) * 10;
                    p.HeroTokens[hero] = p.HeroTokens.GetValueOrDefault(hero) + tokens;
                    (response.RewardedTokens ??= [])[hero.ToString()] = tokens;
                }
                else
                {
                    p.UnlockedHeroes.Add(hero);
                    p.HeroLevels[hero] = 1;
                    response.RewardedHero = hero;
                }
                break;
        }
        return null;
    }
}
