/*
 * Wraps the clan endpoints of the game server in typed async calls that return a result or a
 * fallback value, and never throw to the caller. Each public method builds its request inside a
 * lambda and passes it to SafeApiCallAsync, which retries, shows toasts and supplies the fallback.
 * Write operations first pass the response to TryHandleStatusResponseAsync, which understands a
 * JSON body carrying a boolean "status" and an optional "message". When a response has no such
 * body, the caller falls back to its own status-code check. All user feedback goes through
 * ToastService on the main thread.
 */
using System.Net.Http.Json;
using Dratador.AncientDomination.Common;

namespace Dratador.AncientDomination.Services
{
    public class ClanApiService : IClanApiService
    {
        private readonly HttpClient _http;
        /// <summary>
        /// Copied once from MauiProgram.ServerUrl when the service is built, so later changes to
        /// that value do not reach an existing instance.
        /// </summary>
        private readonly string _baseUrl;
        /// <summary>
        /// Shown, with the exception message after it, only when the last retry of a non-HTTP
        /// exception fails.
        /// </summary>
        private const string DefaultErrorMessage = "خطایی رخ داده، مجدد تلاش کنید";

        public ClanApiService(HttpClient http)
        {
            _http = http;
            _baseUrl = MauiProgram.ServerUrl;
        }

        /// <summary>
        /// Plain concatenation with no separator, so _baseUrl must end with a slash because every
        /// relative path here starts without one.
        /// </summary>
        private string FullUrl(string relativePath) => _baseUrl + relativePath;

        /// <summary>
        /// Runs the action up to three times. HttpRequestException, which EnsureSuccessStatusCode
        /// also throws, stops at once with a toast. Any other exception, such as the generic ones
        /// thrown on non-2xx responses or JSON errors, is retried silently and toasted only on the
        /// third failure. The caller always gets either the action's result or fallback.
        /// </summary>
        private async Task<T> SafeApiCallAsync<T>(Func<Task<T>> action, T fallback = default)
        {
            for (int tryCount = 0; tryCount < 3; tryCount++)
            {
                try
                {
                    return await action();
                }
                catch (HttpRequestException ex)
                {
                    // Queued rather than awaited, so the fallback is returned before the toast
                    // appears. Returning here means transport errors and EnsureSuccessStatusCode
                    // failures are never retried.
                    MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowErrorAsync(ex.Message));
                    return fallback;
                }
                catch (Exception ex)
                {
                    // tryCount 2 is the last of the three attempts, so earlier failures show
                    // nothing.
                    if (tryCount == 2)
                    {
                        MainThread.BeginInvokeOnMainThread(async () => 
                            await ToastService.ShowErrorAsync($"{DefaultErrorMessage}\r\n{ex.Message}"));
                    }
                }
            }

            // Reached only after three non-HTTP failures, for example three generic exceptions
            // from a 500 response in JoinClanAsync.
            return fallback;
        }

        /// <summary>
        /// isStatusResponse is false when the status code is not 2xx, the body is not JSON, there is no
        /// "status" field, "status" is not a JSON boolean, or a true status body fails to
        /// deserialize or yields null. Callers then fall back to their own handling. A false status
        /// still counts as handled and gives fallback, or false when T is bool.
        /// </summary>
        private async Task<(bool isStatusResponse, T result)> TryHandleStatusResponseAsync<T>(HttpResponseMessage response, T fallback = default)
        {
            // Status bodies are read only on 2xx responses. A 400 carrying {"status":false} is not
            // handled here, and the caller throws its body text instead.
            if (response.IsSuccessStatusCode)
            {
                // SendAsync buffers the body under its default completion option, so the caller
                // can still read the content again after this string read.
                var json = await response.Content.ReadAsStringAsync();
                try
                {
                    using var doc = System.Text.Json.JsonDocument.Parse(json);
                    if (doc.RootElement.TryGetProperty("status", out var statusProp))
                    {
                        // GetBoolean throws on a non-boolean "status", such as "true" sent as a
                        // string. The outer catch turns that into (false, default).
                        bool status = statusProp.GetBoolean();
                        // Read before the branch, so a "message" that is neither a string nor null
                        // also throws and makes the whole response count as not handled.
                        string message = doc.RootElement.TryGetProperty("message", out var msgProp) ? msgProp.GetString() : string.Empty;

                        if (status)
                        {
                            if (!string.IsNullOrEmpty(message))
                                MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowSuccessAsync(message));

                            // For bool callers a true status is the whole answer, and the body is
                            // not deserialized.
                            if (typeof(T) == typeof(bool))
                                return (true, (T)(object)true);

                            try
                            {
                                // Deserializes the whole body, with status and message fields
                                // included, as T with case-insensitive names. If that fails or
                                // yields null, the method falls through to (false, default) even
                                // though the success toast is already queued.
                                T parsed = System.Text.Json.JsonSerializer.Deserialize<T>(json, new System.Text.Json.JsonSerializerOptions { PropertyNameCaseInsensitive = true });
                                if (parsed != null) return (true, parsed);
                            }
                            catch { }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(message))
                                MainThread.BeginInvokeOnMainThread(async () => await ToastService.ShowErrorAsync(message));
                            
                            if (typeof(T) == typeof(bool))
                                return (true, (T)(object)false);
                            
                            // Example: {"status":false,"message":"x"} with T = ClanSummaryDto
                            // shows an error toast "x" and returns (true, null) when no fallback
                            // is passed.
                            return (true, fallback);
                        }
                    }
                }
                catch { }
            }
            // Also reached for non-JSON bodies. A 2xx body of "OK" makes Parse throw, which is
            // caught, and callers then treat the request as a plain success.
            return (false, default);
        }

        // ---------- Clan Methods ----------

        public async Task<ClanSummaryDto?> CreateClanAsync(string token, CreateClanDto dto)
        {
            // Uses the default fallback, so every failure yields null.
            return await SafeApiCallAsync(async () =>
            {
                // The request is built inside the lambda so each retry sends a new
                // HttpRequestMessage, because one message cannot be sent twice.
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/clan/create"));
                request.Headers.Add("PlayerToken", token);
                request.Content = JsonContent.Create(dto);

                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<ClanSummaryDto>(response);
                if (statusResult.isStatusResponse) return statusResult.result;

                // A generic exception here is retried, so a rejected create is posted three times
                // before the toast shows.
                if (!response.IsSuccessStatusCode)
                    throw new Exception(await response.Content.ReadAsStringAsync());

                // Reached when a 2xx body has no usable status field and is read directly as the
                // summary.
                return await response.Content.ReadFromJsonAsync<ClanSummaryDto>();
            });
        }

        public async Task<ClanDetailDto?> GetClanAsync(string clanId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.GetAsync(FullUrl($"api/clan/{clanId}"));
                // A non-2xx status throws HttpRequestException, which gives an error toast and a
                // null result with no retry.
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<ClanDetailDto>();
            });
        }

        public async Task<List<ClanLeagueHistoryDto>> GetClanLeagueHistoryAsync(string clanId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var response = await _http.GetAsync(FullUrl($"api/clan/{clanId}/leagues"));
                // A non-2xx status gives an empty list with no toast, unlike the other read
                // methods.
                if (response.IsSuccessStatusCode)
                    return await response.Content.ReadFromJsonAsync<List<ClanLeagueHistoryDto>>();
                
                return new List<ClanLeagueHistoryDto>();
            }, new List<ClanLeagueHistoryDto>());
        }

        public async Task<List<ClanMessage>> GetClanMessagesAsync(string clanId, int skip = 0, int take = 50)
        {
            return await SafeApiCallAsync(async () =>
            {
                // skip and take page the messages, and the defaults fetch the first 50.
                var response = await _http.GetAsync(FullUrl($"api/clan/{clanId}/messages?skip={skip}&take={take}"));
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<List<ClanMessage>>();
            }, new List<ClanMessage>());
        }

        public async Task<List<ClanSummaryDto>> SearchClansAsync(string query, ClanJoinSetting? joinSetting = null, int skip = 0, int take = 20)
        {
            return await SafeApiCallAsync(async () =>
            {
                // A null query becomes an empty string. Escaping keeps spaces and ampersands
                // inside the parameter, so "a b" is sent as "a%20b".
                var url = $"api/clan/search?query={Uri.EscapeDataString(query ?? "")}&skip={skip}&take={take}";
                // The enum is sent as its integer value and left out entirely when no filter is
                // given.
                if (joinSetting.HasValue) url += $"&joinSetting={(int)joinSetting.Value}";
                
                var response = await _http.GetAsync(FullUrl(url));
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<List<ClanSummaryDto>>();
            }, new List<ClanSummaryDto>());
        }

        public async Task<bool> JoinClanAsync(string token, string clanId)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/clan/{clanId}/join"));
                request.Headers.Add("PlayerToken", token);
                var response = await _http.SendAsync(request);
                // False is passed as fallback so a false status returns false. The bool special
                // case in TryHandleStatusResponseAsync gives the same result.
                var statusResult = await TryHandleStatusResponseAsync<bool>(response, false);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (!response.IsSuccessStatusCode)
                    throw new Exception(await response.Content.ReadAsStringAsync());

                // A 2xx response without a status body counts as a successful join.
                return true;
            }, false);
        }

        public async Task<bool> LeaveClanAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                // Carries no clan id, so the server must resolve the clan from the PlayerToken
                // header.
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/clan/leave"));
                request.Headers.Add("PlayerToken", token);
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<bool>(response, false);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (!response.IsSuccessStatusCode)
                    throw new Exception(await response.Content.ReadAsStringAsync());

                return true;
            }, false);
        }

        public async Task<bool> DeleteClanAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                // Uses HTTP DELETE, unlike the other write calls, which all POST. The status-body
                // handling is the same.
                var request = new HttpRequestMessage(HttpMethod.Delete, FullUrl("api/clan/delete"));
                request.Headers.Add("PlayerToken", token);
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<bool>(response, false);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (!response.IsSuccessStatusCode)
                    throw new Exception(await response.Content.ReadAsStringAsync());

                return true;
            }, false);
        }

        public async Task<bool> UpdateClanAsync(string token, UpdateClanDto dto)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl("api/clan/update"));
                request.Headers.Add("PlayerToken", token);
                // The DTO is serialized as the JSON request body, as in CreateClanAsync.
                request.Content = JsonContent.Create(dto);

                var response = await _http.SendAsync(request);

                var statusResult = await TryHandleStatusResponseAsync<bool>(response, false);
                if (statusResult.isStatusResponse)
                    return statusResult.result;
                if (!response.IsSuccessStatusCode)
                    throw new Exception(await response.Content.ReadAsStringAsync());
                return true;
            },false);
        }

        public async Task<bool> KickMemberAsync(string token, string memberUserId)
        {
            return await SafeApiCallAsync(async () =>
            {
                // The member id is a path segment and is inserted without escaping.
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/clan/kick/{memberUserId}"));
                request.Headers.Add("PlayerToken", token);
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<bool>(response, false);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (!response.IsSuccessStatusCode)
                    throw new Exception(await response.Content.ReadAsStringAsync());

                return true;
            }, false);
        }

        public async Task<bool> ChangeRoleAsync(string token, string memberUserId, ClanRole newRole)
        {
            return await SafeApiCallAsync(async () =>
            {
                // The role is sent as its integer value in the query string.
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/clan/role/{memberUserId}?newRole={(int)newRole}"));
                request.Headers.Add("PlayerToken", token);
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<bool>(response, false);
                if (statusResult.isStatusResponse) return statusResult.result;

                if (!response.IsSuccessStatusCode)
                    throw new Exception(await response.Content.ReadAsStringAsync());

                return true;
            }, false);
        }

        public async Task<bool> ProcessJoinRequestAsync(string token, string requestId, bool accept)
        {
            return await SafeApiCallAsync(async () =>
            {
                // The bool is written through its default string form, so accept true yields
                // "accept=True".
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/clan/request/{requestId}/process?accept={accept}"));
                request.Headers.Add("PlayerToken", token);
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<bool>(response, false);
                // Unlike the other write calls, this one does not throw on a non-2xx status
                // without a status body. It returns false directly, with no retry and no toast.
                return statusResult.isStatusResponse ? statusResult.result : response.IsSuccessStatusCode;
            }, false);
        }

        public async Task<List<MyJoinRequestDto>> GetMyJoinRequestsAsync(string token)
        {
            return await SafeApiCallAsync(async () =>
            {
                var request = new HttpRequestMessage(HttpMethod.Get, FullUrl("api/clan/my-requests"));
                request.Headers.Add("PlayerToken", token);
                var response = await _http.SendAsync(request);
                // Non-2xx statuses end in an error toast and an empty list through the
                // HttpRequestException path.
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadFromJsonAsync<List<MyJoinRequestDto>>();
            }, new List<MyJoinRequestDto>());
        }

        public async Task<bool> CancelJoinRequestAsync(string token, string requestId)
        {
            return await SafeApiCallAsync(async () =>
            {
                // The path uses "requests", plural, while ProcessJoinRequestAsync uses "request".
                var request = new HttpRequestMessage(HttpMethod.Post, FullUrl($"api/clan/requests/{requestId}/cancel"));
                request.Headers.Add("PlayerToken", token);
                var response = await _http.SendAsync(request);
                var statusResult = await TryHandleStatusResponseAsync<bool>(response, false);
                // Follows the same no-throw pattern as ProcessJoinRequestAsync, so a failed cancel
                // returns false without retry or toast.
                return statusResult.isStatusResponse ? statusResult.result : response.IsSuccessStatusCode;
            }, false);
        }
    }
}
