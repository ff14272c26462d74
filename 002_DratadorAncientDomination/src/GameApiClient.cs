/*
 * Wraps the game server's HTTP API for the client. Each public method builds a request under the
 * configured server root, sends it through the injected HttpClient, and turns the reply into a
 * DTO, a bool or a message string. Most calls run inside SafeApiCallAsync, which reruns the whole
 * request lambda when it throws and shows an error toast each time. A few league, mission and
 * progression calls skip that wrapper, so their exceptions reach the caller. Shop and progression
 * claims first pass the response to TryHandleStatusResponseAsync, which recognises a { status,
 * message } body, toasts the message and builds the result. Apart from the HttpClient, the base
 * URL and the static serializer options, calls share no state.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;

namespace Dratador.AncientDomination
{
    /// <summary>
    /// Every method creates its own HttpRequestMessage because a request message can be sent only
    /// once; the retry loop depends on this by rerunning the builder lambda each time.
    /// </summary>
    public class GameApiClient
    {
        /// <summary>
        /// Supplied by the caller and never disposed here; its own settings, such as timeout and
        /// default headers, apply to every call.
        /// </summary>
        private readonly HttpClient _http;
        /// <summary>
        /// Read once from MauiProgram.ServerUrl at construction, so a later change to that value
        /// does not reach an existing instance.
        /// </summary>
        private readonly string _baseUrl;

        /// <summary>
        /// Fixed Persian text shown by SafeApiCallAsync after every attempt that throws; wherever a
        /// method parses the server's own message, that message is shown instead.
        /// </summary>
        private const string DefaultErrorMessage = "خطایی رخ داده، مجدد تلاش کنید";
        /// <summary>
        /// Used only by the calls that pass it explicitly: property matching ignores case and enums
        /// bind from their names. Calls to ReadFromJsonAsync without options use the library's web
        /// defaults, which also ignore case but have no string enum converter, so an enum sent by
        /// name binds only where these options are passed.
        /// </summary>
        private static readonly JsonSerializerOptions _jsonOptions = new()
        {
            PropertyNameCaseInsensitive = true,
            Converters = { new System.Text.Json.Serialization.JsonStringEnumConverter() }
        };

        public GameApiClient(HttpClient http)
        {
            _http = http;
            _baseUrl = MauiProgram.ServerUrl;
        }

        /// <summary>
        /// Plain concatenation with no separator added, so the server root must end with a slash. A
        /// root "X/" plus "api/mission/current" gives "X/api/mission/current", while a root "X"
        /// would give "Xapi/mission/current".
        /// </summary>
        private string FullUrl(string relativePath) => _baseUrl + relativePath;

        /// <summary>
        /// Not wrapped in SafeApiCallAsync, so a network error or malformed JSON throws to the
        /// caller with no toast or retry, while a non-success status returns null. The body binds
        /// with web defaults, not _jsonOptions.
        /// </summary>
        public async Task<LeagueStateDto?> GetCurrentLeagueAsync(string token)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, FullUrl("api/league/current"));
            // League and mission endpoints send the token in a "PlayerToken" header; most other
            // authenticated calls use a Bearer Authorization header.
            request.Headers.Add("PlayerToken", token);
            var response = await _http.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadFromJsonAsync<LeagueStateDto>();
            }
            return null;
        }

        /// <summary>
        /// Same shape as the league call but binds with _jsonOptions, so enum fields in the mission
        /// may arrive as names. Any non-success status yields null.
        /// </summary>
        public async Task<MissionDisplayDto?> GetCurrentMissionAsync(string token)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, FullUrl("api/mission/current"));
            request.Headers.Add("PlayerToken", token);
            var response = await _http.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadFromJsonAsync<MissionDisplayDto>(_jsonOptions);
            }
            return null;
        }

        /// <summary>
        /// Sends an empty POST. Null means the server answered with a non-success status; transport
        /// failures throw to the caller because there is no retry wrapper.
        /// </summary>
        public async Task<ClaimMissionRewardResponse?> ClaimMissionRewardAsync(string token)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/mission/claim"));
            request.Headers.Add("PlayerToken", token);
            var response = await _http.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadFromJsonAsync<ClaimMissionRewardResponse>(_jsonOptions);
            }
            return null;
        }

        /// <summary>
        /// Returns true only when the status is 2xx and the body is a JSON object whose "success"
        /// property is boolean true. A non-JSON body, a missing "success", or a non-boolean value
        /// there is swallowed by the catch and yields false, as does any error status.
        /// </summary>
        public async Task<bool> VerifyMissionTaskAsync(string token, MissionActionType actionType)
        {
            // The enum is interpolated through ToString, so the query carries the member name
            // rather than its number.
            var request = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/mission/verify-task?actionType={actionType}"));
            request.Headers.Add("PlayerToken", token);
            var response = await _http.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                try
                {
                    using var doc = JsonDocument.Parse(content);
                    if (doc.RootElement.TryGetProperty("success", out var success))
                    {
                        return success.GetBoolean();
                    }
                }
                catch { }
            }
            return false;
        }

        /// <summary>
        /// Unauthenticated. Returns null on an error status and on a JSON null body. A body that
        /// fails to parse throws inside the lambda, so SafeApiCallAsync toasts and repeats the GET
        /// up to five times before returning null.
        /// </summary>
        public async Task<GameDataDoc?> SyncGameDataAsync()
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.GetAsync(FullUrl("api/gamedata/sync"));
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    return JsonSerializer.Deserialize<GameDataDoc>(content, _jsonOptions);
                }
                return null;
            });
        }

        /// <summary>
        /// Not retried. Any non-success status gives an empty list, so callers can iterate without
        /// a null check, but a transport error or bad JSON throws to the caller.
        /// </summary>
        public async Task<List<ProgressionLevel>> GetProgressionLevelsAsync()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, FullUrl("api/progression/levels"));
            var response = await _http.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadFromJsonAsync<List<ProgressionLevel>>();
            }
            return new List<ProgressionLevel>();
        }

        /// <summary>
        /// The result is decided in order. First, TryHandleStatusResponseAsync handles a { status,
        /// message } body and also toasts. Otherwise a 2xx body is read as ShopResponse. Otherwise
        /// the error body is tried as ShopResponse, with null if that fails. Only an exception on
        /// the 2xx read reaches SafeApiCallAsync and causes the claim to be posted again.
        /// </summary>
        public async Task<ShopResponse?> ClaimProgressionRewardAsync(string token, int level)
        {
            return await SafeApiCallAsync(async () =>
            {
                var claimRequest = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/progression/claim/{level}"));
                claimRequest.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(claimRequest);
                // The helper reads the body as a string first. The reads below still work because
                // SendAsync buffers the full response content by default.
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    // An error status may still carry a ShopResponse JSON body with the server's
                    // message; a body that is not such JSON is ignored and the method returns
                    // null.
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Same flow as ClaimProgressionRewardAsync, only against the premium-track path for the
        /// same level number.
        /// </summary>
        public async Task<ShopResponse?> ClaimPremiumProgressionRewardAsync(string token, int level)
        {
            return await SafeApiCallAsync(async () =>
            {
                var claimRequest = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/progression/claim-premium/{level}"));
                claimRequest.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(claimRequest);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Same flow as the single-level claims, but with no level in the path, so the server
        /// decides which levels are claimed.
        /// </summary>
        public async Task<ShopResponse?> ClaimAllProgressionRewardsAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/progression/claim-all"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Returns the literal "Success" on 2xx, otherwise the server's "message" string, otherwise
        /// a fixed Persian fallback text. Callers tell success from an error message by comparing
        /// with "Success". Not retried, so transport errors throw.
        /// </summary>
        public async Task<string?> JoinLeagueAsync(string token, string clanId)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/league/join"));
            request.Headers.Add("PlayerToken", token);
            // The anonymous object is serialised with web defaults, so the body is { "clanId": ...
            // } in camel case.
            request.Content = JsonContent.Create(new { ClanId = clanId });
            
            var response = await _http.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                return "Success";
            }
            else
            {
                var content = await response.Content.ReadAsStringAsync();
                try
                {
                    using var doc = JsonDocument.Parse(content);
                    // A "message" that is JSON null makes GetString return null, which is returned
                    // as is; a non-string value throws inside the try and falls through to the
                    // fixed text.
                    if (doc.RootElement.TryGetProperty("message", out var msg))
                    {
                        return msg.GetString();
                    }
                }
                catch { }
            }
            return "خطا در برقراری ارتباط با سرور";
        }
        /// <summary>
        /// Same "Success"-or-message contract as JoinLeagueAsync, with an empty POST body.
        /// </summary>
        public async Task<string?> ClaimLeagueRewardAsync(string token)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/league/claim-reward"));
            request.Headers.Add("PlayerToken", token);
            
            var response = await _http.SendAsync(request);
            if (response.IsSuccessStatusCode)
            {
                return "Success";
            }
            else
            {
                var content = await response.Content.ReadAsStringAsync();
                try
                {
                    using var doc = JsonDocument.Parse(content);
                    if (doc.RootElement.TryGetProperty("message", out var msg))
                    {
                        return msg.GetString();
                    }
                }
                catch { }
            }
            return "خطا در برقراری ارتباط با سرور";
        }

        #region Safe Invoke Utilities

        /// <summary>
        /// Executes an API call up to 5 times, showing a Persian toast error after each failed attempt.
        /// Returns the fallback if all attempts fail.
        /// </summary>
        private async Task<T?> SafeApiCallAsync<T>(Func<Task<T>> action, T? fallback = default)
        {
            // A POST whose handler throws can reach the server up to five times.
            int maxAttempts = 5;
            // Trace with every attempt throwing: i runs from 0 to 4, giving five calls and five
            // toasts, and then the fallback is returned.
            for (int i = 0; i < maxAttempts; i++)
            {
                try
                {
                    // A normal return, including null or false, leaves the loop on that attempt;
                    // only a thrown exception reaches the catch and leads to another try.
                    return await action();
                }
                catch (Exception)
                {
                    // Awaited before the next attempt starts, so the toasts appear one after
                    // another. Every exception type, including a timeout or cancellation, is
                    // handled the same way.
                    await ToastService.ShowErrorAsync(DefaultErrorMessage);
                }
            }
            // Without an explicit fallback this is default(T): null for reference types and false
            // for the bool-returning methods.
            return fallback;
        }

        #endregion

        /// <summary>
        /// EnsureSuccessStatusCode turns any error status into an exception, so a failing guest
        /// login is toasted and retried up to five times before null is returned.
        /// </summary>
        public async Task<AuthResponse?> GuestLoginAsync()
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.PostAsync(FullUrl("api/auth/guest-login"), null);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<AuthResponse>();
            });
        }

        /// <summary>
        /// 401 and 404 return null at once, with no toast or retry. Other error statuses throw, go
        /// through the five-attempt loop, and also end in null.
        /// </summary>
        public async Task<PlayerProfile?> GetMyProfileAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Get, FullUrl("api/auth/my-profile"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(request);
                if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<PlayerProfile>();
            });
        }

        /// <summary>
        /// Public lookup by id with no token. Only 404 maps straight to null; other error statuses
        /// throw and are retried.
        /// </summary>
        public async Task<PlayerProfile?> GetPlayerProfileAsync(string playerId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.GetAsync(FullUrl($"api/player/{playerId}/profile"));
                if (response.StatusCode == HttpStatusCode.NotFound) return null;
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<PlayerProfile>();
            });
        }

        /// <summary>
        /// Returns true on 2xx. On an error status, the server's "message" is toasted on the UI
        /// thread and false is returned without retry. Only exceptions from sending or reading
        /// cause another attempt.
        /// </summary>
        public async Task<bool> UnlockHeroAsync(string token, HeroType heroType)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/player/unlock-hero"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                // The enum alone is the JSON body; with web defaults and no enum converter, it is
                // written as its number.
                request.Content = JsonContent.Create(heroType);
                var response = await _http.SendAsync(request);
                if (response.IsSuccessStatusCode) return true;

                var error = await response.Content.ReadAsStringAsync();
                try
                {
                    using var doc = JsonDocument.Parse(error);
                    if (doc.RootElement.TryGetProperty("message", out var msgProp))
                    {
                        // Queued onto the main thread rather than awaited, so the method returns
                        // false before the toast appears.
                        MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowErrorAsync(msgProp.GetString()!));
                    }
                }
                catch { }
                return false;
            });
        }

        /// <summary>
        /// Same request shape and error handling as UnlockHeroAsync, against the upgrade path.
        /// </summary>
        public async Task<bool> UpgradeHeroAsync(string token, HeroType heroType)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/player/upgrade-hero"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                request.Content = JsonContent.Create(heroType);
                var response = await _http.SendAsync(request);
                if (response.IsSuccessStatusCode) return true;

                var error = await response.Content.ReadAsStringAsync();
                try
                {
                    using var doc = JsonDocument.Parse(error);
                    if (doc.RootElement.TryGetProperty("message", out var msgProp))
                    {
                        MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowErrorAsync(msgProp.GetString()!));
                    }
                }
                catch { }
                return false;
            });
        }

        /// <summary>
        /// Same flow as the hero calls; the body is the troop id as a bare JSON string.
        /// </summary>
        public async Task<bool> UpgradeTroopAsync(string token, string troopId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/player/upgrade-troop"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                request.Content = JsonContent.Create(troopId);
                var response = await _http.SendAsync(request);
                if (response.IsSuccessStatusCode) return true;

                var error = await response.Content.ReadAsStringAsync();
                try
                {
                    using var doc = JsonDocument.Parse(error);
                    if (doc.RootElement.TryGetProperty("message", out var msgProp))
                    {
                        MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowErrorAsync(msgProp.GetString()!));
                    }
                }
                catch { }
                return false;
            });
        }

        /// <summary>
        /// The body combines both values as { "heroType": n, "faction": n }, with enums written as
        /// numbers under web defaults. Error handling matches UnlockHeroAsync.
        /// </summary>
        public async Task<bool> SelectHeroAsync(string token, HeroType heroType, FactionType faction)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/player/select-hero"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var payload = new { HeroType = heroType, Faction = faction };
                request.Content = JsonContent.Create(payload);
                var response = await _http.SendAsync(request);
                if (response.IsSuccessStatusCode) return true;

                var error = await response.Content.ReadAsStringAsync();
                try
                {
                    using var doc = JsonDocument.Parse(error);
                    if (doc.RootElement.TryGetProperty("message", out var msgProp))
                    {
                        MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowErrorAsync(msgProp.GetString()!));
                    }
                }
                catch { }
                return false;
            });
        }

        /// <summary>
        /// Binds with _jsonOptions, so hero enums may arrive as names. Any error status throws and
        /// is retried, ending in null after five failures.
        /// </summary>
        public async Task<List<HeroInfo>?> GetHeroesAsync()
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.GetAsync(FullUrl("api/game/heroes"));
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<List<HeroInfo>>(_jsonOptions);
            });
        }

        /// <summary>
        /// Neither retried nor toasted. An error status throws a plain Exception whose message is
        /// the raw response body, so the caller must catch it. The cancellation token covers both
        /// the POST and the body read.
        /// </summary>
        public async Task<GameMatch?> FindMatchAsync(PlayerProfile myProfile, string? mode = null, CancellationToken cancellationToken = default)
        {
            // A null or empty mode sends no query string; otherwise mode is appended as is,
            // without URL encoding.
            var url = string.IsNullOrEmpty(mode) ? FullUrl("api/match/find") : FullUrl($"api/match/find?mode={mode}");
            var response = await _http.PostAsJsonAsync(url, myProfile, cancellationToken);
            if (!response.IsSuccessStatusCode)
            {
                var errorMsg = await response.Content.ReadAsStringAsync();
                throw new Exception(errorMsg);
            }
            return await response.Content.ReadFromJsonAsync<GameMatch>(cancellationToken);
        }

        /// <summary>
        /// The server's verdict is the JSON boolean in the body. An error status throws, so the
        /// move is resent up to five times; false comes back either from the server or after all
        /// attempts fail.
        /// </summary>
        public async Task<bool> TransferTroopsAsync(ActionRequest request)
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.PostAsJsonAsync(FullUrl("api/game/transfer"), request);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<bool>();
            });
        }

        public async Task<bool> AttackProvinceAsync(ActionRequest request)
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.PostAsJsonAsync(FullUrl("api/game/attack"), request);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<bool>();
            });
        }

        /// <summary>
        /// gameId is posted as a JSON string body rather than placed in the path.
        /// </summary>
        public async Task<bool> PlayAiTurnAsync(string gameId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.PostAsJsonAsync(FullUrl("api/game/aiturn"), gameId);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<bool>();
            });
        }

        /// <summary>
        /// Here gameId is in the path and the body is empty; the boolean reply is parsed from the
        /// raw text.
        /// </summary>
        public async Task<bool> PassTurnAsync(string gameId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.PostAsync(FullUrl($"api/game/{gameId}/pass-turn"), null);
                response.EnsureSuccessStatusCode();
                var jsonString = await response.Content.ReadAsStringAsync();
                return JsonSerializer.Deserialize<bool>(jsonString);
            });
        }

        /// <summary>
        /// gameId goes in the path and playerId goes in the JSON string body.
        /// </summary>
        public async Task<bool> SurrenderGameAsync(string gameId, string playerId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var url = FullUrl($"api/game/{gameId}/surrender");
                var response = await _http.PostAsJsonAsync(url, playerId);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<bool>();
            });
        }

        /// <summary>
        /// Allocations are wrapped as { "allocations": [...] }. The reply body is ignored: true
        /// means only that the status was 2xx, and false is SafeApiCallAsync's default after five
        /// failed attempts.
        /// </summary>
        public async Task<bool> UpdateTroopAllocationsAsync(string token, List<PlayerTroopAllocation> allocations)
        {
            return await SafeApiCallAsync(async () =>
            {
                var url = FullUrl("api/player/update-allocations");
                var payload = new { Allocations = allocations };
                var request = new HttpRequestMessage(HttpMethod.Post, url);
                request.Headers.Add("Authorization", $"Bearer {token}");
                request.Content = JsonContent.Create(payload);
                var resp = await _http.SendAsync(request);
                resp.EnsureSuccessStatusCode();
                return true;
            });
        }

        /// <summary>
        /// Sends no auth header. Returns the profile from the reply body, or null after five failed
        /// attempts.
        /// </summary>
        public async Task<PlayerProfile?> UpdateProfileAsync(UpdateProfileRequest request)
        {
            return await SafeApiCallAsync(async () =>
            {
                var url = FullUrl("api/player/profile");
                var response = await _http.PostAsJsonAsync(url, request);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<PlayerProfile>();
            });
        }

        /// <summary>
        /// Fetches full PlayerProfile objects and copies six fields into LeaderboardEntry items in
        /// server order. A JSON null body gives an empty list rather than null.
        /// </summary>
        public async Task<List<LeaderboardEntry>?> GetTopPlayersAsync()
        {
            return await SafeApiCallAsync(async () =>
            {
                var url = FullUrl("api/leaderboard/top");
                var response = await _http.GetAsync(url);
                response.EnsureSuccessStatusCode();
                var profiles = await response.Content.ReadFromJsonAsync<List<PlayerProfile>>();
                var list = new List<LeaderboardEntry>();
                if (profiles != null)
                {
                    foreach (var p in profiles)
                    {
                        list.Add(new LeaderboardEntry
                        {
                            Id = p.Id,
                            UniqueTag = p.UniqueTag,
                            Name = p.Name,
                            Avatar = p.Avatar,
                            Wins = p.Wins,
                            TotalScore = p.TotalScore
                        });
                    }
                }
                return list;
            });
        }

        public async Task<List<PlayerHistoryRecord>?> GetPlayerHistoryAsync(string playerId, int skip = 0, int take = 20)
        {
            return await SafeApiCallAsync(async () =>
            {
                // skip and take page the history: with the defaults, the first page is
                // skip=0&take=20 and the next is skip=20&take=20. After five failures, the empty
                // list passed as fallback is returned instead of null.
                var url = FullUrl($"api/PlayerHistory/{playerId}?skip={skip}&take={take}");
                var response = await _http.GetAsync(url);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<List<PlayerHistoryRecord>>();
            }, new List<PlayerHistoryRecord>());
        }

        /// <summary>
        /// Deserialises with a fresh case-insensitive options object that lacks the string enum
        /// converter, so any enum in the status reply must arrive as a number.
        /// </summary>
        public async Task<AppStatusResponse?> CheckAppStatusAsync()
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.GetAsync(FullUrl("api/game/version"));
                response.EnsureSuccessStatusCode();
                var jsonString = await response.Content.ReadAsStringAsync();
                var serializerOptions = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
                return JsonSerializer.Deserialize<AppStatusResponse>(jsonString, serializerOptions);
            });
        }

        /// <summary>
        /// An error status returns an empty list at once, without retry. Only exceptions trigger
        /// retries, and after five the empty fallback list is returned.
        /// </summary>
        public async Task<List<Chest>> GetChestsAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Get, FullUrl("api/chest/list"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(request);
                if (!response.IsSuccessStatusCode) return new List<Chest>();
                return await response.Content.ReadFromJsonAsync<List<Chest>>();
            }, new List<Chest>());
        }

        /// <summary>
        /// On an error status, the raw body text, not a parsed message, is toasted when it is not
        /// blank, and null is returned without retry.
        /// </summary>
        public async Task<Chest?> StartUnlockChestAsync(string token, string chestId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/chest/start-unlock/{chestId}"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(request);
                if (!response.IsSuccessStatusCode)
                {
                    var errorMsg = await response.Content.ReadAsStringAsync();
                    if (!string.IsNullOrWhiteSpace(errorMsg))
                        MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowErrorAsync(errorMsg));
                    return null;
                }
                return await response.Content.ReadFromJsonAsync<Chest>();
            });
        }

        /// <summary>
        /// Returns the 2xx body verbatim as a string and leaves any parsing to the caller. Error
        /// handling matches StartUnlockChestAsync.
        /// </summary>
        public async Task<string?> SpeedUpChestUnlockAsync(string token, string chestId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/chest/speed-up-unlock/{chestId}"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(request);
                if (!response.IsSuccessStatusCode)
                {
                    var errorMsg = await response.Content.ReadAsStringAsync();
                    if (!string.IsNullOrWhiteSpace(errorMsg))
                        MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowErrorAsync(errorMsg));
                    return null;
                }
                return await response.Content.ReadAsStringAsync();
            });
        }

        /// <summary>
        /// Same as SpeedUpChestUnlockAsync: the raw body on success; otherwise the error text is
        /// toasted and null is returned.
        /// </summary>
        public async Task<string?> ClaimChestRewardAsync(string token, string chestId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/chest/claim-reward/{chestId}"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(request);
                if (!response.IsSuccessStatusCode)
                {
                    var errorMsg = await response.Content.ReadAsStringAsync();
                    if (!string.IsNullOrWhiteSpace(errorMsg))
                        MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowErrorAsync(errorMsg));
                    return null;
                }
                return await response.Content.ReadAsStringAsync();
            });
        }

        /// <summary>
        /// Unauthenticated fetch of a match by id. Error statuses throw and are retried, ending in
        /// null.
        /// </summary>
        public async Task<GameMatch?> GetGameMatchAsync(string gameId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.GetAsync(FullUrl($"api/game/{gameId}"));
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<GameMatch>();
            });
        }

        /// <summary>
        /// Same boolean contract as the move calls: the body carries the result, and errors are
        /// retried.
        /// </summary>
        public async Task<bool> BuyTroopsAsync(ResourceActionRequest request)
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.PostAsJsonAsync(FullUrl("api/game/buy-troops"), request);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<bool>();
            });
        }

        /// <summary>
        /// Same contract as BuyTroopsAsync, against the wall upgrade path.
        /// </summary>
        public async Task<bool> UpgradeWallAsync(ResourceActionRequest request)
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.PostAsJsonAsync(FullUrl("api/game/upgrade-wall"), request);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<bool>();
            });
        }

        #region Shop Methods

        /// <summary>
        /// Checks the JSON body of a response for our canonical { status, message } shape.
        /// Handles the case where the server returns HTTP 200 but signals business logic failure
        /// (e.g., "کد دعوت نامعتبر است").
        /// When status=false: shows an error toast with the server message.
        /// When status=true:  shows a success toast with the server message.
        /// </summary>
        private async Task<(bool isStatusResponse, T? result)> TryHandleStatusResponseAsync<T>(
            HttpResponseMessage response, T? fallback = default)
        {
            // Non-success statuses are never inspected here. They return (false, default) so the
            // caller can apply its own error-body handling.
            if (response.IsSuccessStatusCode)
            {
                var content = await response.Content.ReadAsStringAsync();
                try
                {
                    using var doc = JsonDocument.Parse(content);
                    // Only a root object with a "status" property counts. A non-object root, a
                    // missing "status", or a status that is not a JSON boolean (GetBoolean throws)
                    // all end in the outer catch and (false, default).
                    if (doc.RootElement.TryGetProperty("status", out var statusProp))
                    {
                        var isSuccess = statusProp.GetBoolean();
                        var message = doc.RootElement.TryGetProperty("message", out var msgProp)
                            ? msgProp.GetString()
                            : string.Empty;

                        // Worked case: for T = ShopResponse, the body { "status": true, "message":
                        // "ok" } shows a success toast "ok", deserialises the same body, and
                        // returns (true, obj) with Success forced to true.
                        if (isSuccess)
                        {
                            if (!string.IsNullOrEmpty(message))
                                MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowSuccessAsync(message));

                            // Bool result: return true
                            if (typeof(T) == typeof(bool)) return (true, (T)(object)true);
                            // Try to deserialise full object
                            try
                            {
                                // If this throws or yields null, the success toast has already
                                // been queued, yet the method still returns (false, default), so
                                // the caller reads the body again itself.
                                var obj = JsonSerializer.Deserialize<T>(content, _jsonOptions);
                                if (obj is not null)
                                {
                                    // Success is set from the status flag, so callers can test
                                    // Success whether or not the body had its own success field.
                                    if (obj is ShopResponse sr) sr.Success = true;
                                    return (true, obj);
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(message))
                                MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowErrorAsync(message));

                            // A failure involves no deserialisation: a bool becomes false, a
                            // ShopResponse is created carrying the server message, and any other
                            // type gets the caller's fallback.
                            if (typeof(T) == typeof(bool))
                                return (true, (T)(object)false);

                            if (typeof(T) == typeof(ShopResponse))
                            {
                                var shopResp = new ShopResponse { Success = false, Message = message };
                                return (true, (T)(object)shopResp);
                            }
                            return (true, fallback);
                        }
                    }
                }
                catch { /* not a status response — fall through */ }
            }
            // Reached for error statuses, for bodies without a usable status field, and for 2xx
            // bodies that could not be bound to T.
            return (false, default);
        }

        /// <summary>
        /// Standard shop flow: the status helper first, then a 2xx ShopResponse read, then an
        /// attempt to read the error body as ShopResponse, otherwise null.
        /// </summary>
        public async Task<ShopResponse?> ExchangeGemAsync(string token, ExchangeGemRequest request)
        {
            return await SafeApiCallAsync(async () =>
            {
                var httpReq = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/exchange-gem"));
                httpReq.Headers.Add("Authorization", $"Bearer {token}");
                httpReq.Content = JsonContent.Create(request);
                var response = await _http.SendAsync(httpReq);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Same shop flow, with an empty POST body.
        /// </summary>
        public async Task<ShopResponse?> BuyVipPassAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/buy-vip-pass"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Same shop flow, with the purchase request as the JSON body.
        /// </summary>
        public async Task<ShopResponse?> PurchaseWithGemAsync(string token, PurchaseWithGemRequest request)
        {
            return await SafeApiCallAsync(async () =>
            {
                var httpReq = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/purchase-with-gem"));
                httpReq.Headers.Add("Authorization", $"Bearer {token}");
                httpReq.Content = JsonContent.Create(request);
                var response = await _http.SendAsync(httpReq);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Same shop flow. A rejected code that arrives as HTTP 200 with status false becomes a
        /// ShopResponse with Success false and the server message.
        /// </summary>
        public async Task<ShopResponse?> RedeemGiftcodeAsync(string token, RedeemGiftcodeRequest request)
        {
            return await SafeApiCallAsync(async () =>
            {
                var httpReq = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/redeem-giftcode"));
                httpReq.Headers.Add("Authorization", $"Bearer {token}");
                httpReq.Content = JsonContent.Create(request);
                var response = await _http.SendAsync(httpReq);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Same shop flow, except that a 2xx response without a status field has its message filled
        /// in from a second read of the body.
        /// </summary>
        public async Task<ShopResponse?> SubmitReferralCodeAsync(string token, string referralCode)
        {
            return await SafeApiCallAsync(async () =>
            {
                var httpReq = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/submit-referral"));
                httpReq.Headers.Add("Authorization", $"Bearer {token}");
                httpReq.Content = JsonContent.Create(new SubmitReferralCodeRequest { ReferralCode = referralCode });
                var response = await _http.SendAsync(httpReq);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    var shopResponse = await response.Content.ReadFromJsonAsync<ShopResponse>();
                    // Runs only when the bound ShopResponse has no message; a null ShopResponse is
                    // returned as null.
                    if (shopResponse != null && string.IsNullOrEmpty(shopResponse.Message))
                    {
                        // Read message from the anonymous message wrapper if needed
                        var content = await response.Content.ReadFromJsonAsync<Dictionary<string, object>>();
                        if (content != null && content.ContainsKey("message"))
                        {
                            // Dictionary values bind as JsonElement. ToString on a string element
                            // gives its text; for other kinds it gives the raw JSON.
                            shopResponse.Message = content["message"]?.ToString();
                        }
                    }
                    return shopResponse;
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Same shop flow, with an empty POST body.
        /// </summary>
        public async Task<ShopResponse?> ClaimDailyChestAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/claim-daily-chest"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Same as ClaimDailyChestAsync, against the gems path.
        /// </summary>
        public async Task<ShopResponse?> ClaimDailyGemsAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/claim-daily-gems"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// An error status returns an object with Success false instead of null and is not retried.
        /// Only exceptions cause retries, which give null after five attempts.
        /// </summary>
        public async Task<LogAdRequestResponse?> LogAdRequestAsync(string token, string rewardType)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/log-ad-request"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                request.Content = JsonContent.Create(new LogAdRequestRequest { RewardType = rewardType });
                var response = await _http.SendAsync(request);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<LogAdRequestResponse>();
                }
                return new LogAdRequestResponse { Success = false };
            });
        }

        /// <summary>
        /// The reply body is ignored: the result is just whether the status was 2xx, and an error
        /// status is not retried.
        /// </summary>
        public async Task<bool> LogAdResultAsync(string token, string adLogId, bool isRewarded, string? errorMessage)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/log-ad-result"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                request.Content = JsonContent.Create(new LogAdResultRequest
                {
                    AdLogId = adLogId,
                    IsRewarded = isRewarded,
                    ErrorMessage = errorMessage
                });
                var response = await _http.SendAsync(request);
                return response.IsSuccessStatusCode;
            });
        }

        /// <summary>
        /// Same shop flow, with the reward type wrapped in a ClaimAdRewardRequest body.
        /// </summary>
        public async Task<ShopResponse?> ClaimAdRewardAsync(string token, string rewardType)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/claim-ad-reward"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                request.Content = JsonContent.Create(new ClaimAdRewardRequest { RewardType = rewardType });
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Same shop flow, with the verification request as the body. An exception while reading a
        /// 2xx body resends the verification, up to five times in all.
        /// </summary>
        public async Task<ShopResponse?> VerifyPurchaseAsync(string token, VerifyPurchaseRequest request)
        {
            return await SafeApiCallAsync(async () =>
            {
                var httpReq = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/shop/verify-purchase"));
                httpReq.Headers.Add("Authorization", $"Bearer {token}");
                httpReq.Content = JsonContent.Create(request);
                var response = await _http.SendAsync(httpReq);
                var statusResult = await TryHandleStatusResponseAsync<ShopResponse>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopResponse>();
                }
                else
                {
                    try
                    {
                        var fallback = await response.Content.ReadFromJsonAsync<ShopResponse>();
                        if (fallback != null) return fallback;
                    }
                    catch { }
                }
                return null;
            });
        }

        /// <summary>
        /// Unauthenticated. An error status yields a catalog object with Success false, not null.
        /// </summary>
        public async Task<ShopCatalogResponse?> GetShopCatalogAsync()
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.GetAsync(FullUrl("api/shop/catalog"));
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<ShopCatalogResponse>();
                }
                return new ShopCatalogResponse { Success = false };
            });
        }

        /// <summary>
        /// Error statuses throw and are retried; the result is null after five failures.
        /// </summary>
        public async Task<ReferralInfoResponse?> GetReferralInfoAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Get, FullUrl("api/shop/referral-info"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                var response = await _http.SendAsync(request);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<ReferralInfoResponse>();
            });
        }

        #endregion

        #region Tutorial API

        /// <summary>
        /// Bound with _jsonOptions, so field names match in any case.
        /// </summary>
        public class TutorialTriggerResponse
        {
            public bool Success { get; set; }
            public bool IsRewardReady { get; set; }
            public bool IsCompleted { get; set; }
        }

        /// <summary>
        /// Same binding rules as TutorialTriggerResponse.
        /// </summary>
        public class TutorialClaimResponse
        {
            public bool Success { get; set; }
            public int Coins { get; set; }
            public int Gems { get; set; }
            public int NextStepId { get; set; }
        }

        /// <summary>
        /// The action type goes in an anonymous object body as { "actionType": n }, written as a
        /// number. Both an error status and five thrown attempts end in an object with Success
        /// false, so the result is non-null unless the server's body is JSON null.
        /// </summary>
        public async Task<TutorialTriggerResponse?> TriggerTutorialActionAsync(string token, MissionActionType actionType)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/tutorial/trigger"));
                request.Headers.Add("Authorization", $"Bearer {token}");
                request.Content = JsonContent.Create(new { ActionType = actionType });

                var response = await _http.SendAsync(request);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<TutorialTriggerResponse>(_jsonOptions);
                }
                return new TutorialTriggerResponse { Success = false };
            }, new TutorialTriggerResponse { Success = false });
        }

        /// <summary>
        /// Same contract as TriggerTutorialActionAsync: Success false on an error status or after
        /// five failures, and never null unless the body itself is JSON null.
        /// </summary>
        public async Task<TutorialClaimResponse?> ClaimTutorialRewardAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/tutorial/claim"));
                request.Headers.Add("Authorization", $"Bearer {token}");

                var response = await _http.SendAsync(request);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadFromJsonAsync<TutorialClaimResponse>(_jsonOptions);
                }
                return new TutorialClaimResponse { Success = false };
            }, new TutorialClaimResponse { Success = false });
        }

        #endregion
    }
}
