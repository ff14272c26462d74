/*
 * Declares the clan operations contract. Calls that change clan state, or that read the player's
 * own join requests, take a token. Plain reads of a clan, its history, its messages or a search
 * take only ids and query values. Lookups return nullable results, and most changes report success
 * as a bool.
 */
using Dratador.AncientDomination.Common;

namespace Dratador.AncientDomination.Services
{
    public interface IClanApiService
    {
        Task<ClanSummaryDto?> CreateClanAsync(string token, CreateClanDto dto);
        Task<ClanDetailDto?> GetClanAsync(string clanId);
        Task<List<ClanLeagueHistoryDto>?> GetClanLeagueHistoryAsync(string clanId);
        /// <summary>
        /// Paging uses skip and take, so the default asks for the first 50 messages.
        /// </summary>
        Task<List<ClanMessage>?> GetClanMessagesAsync(string clanId, int skip = 0, int take = 50);
        Task<List<ClanSummaryDto>?> SearchClansAsync(string query, ClanJoinSetting? joinSetting = null, int skip = 0, int take = 20);
        Task<bool> JoinClanAsync(string token, string clanId);
        Task<bool> LeaveClanAsync(string token);
        Task<bool> DeleteClanAsync(string token);
        Task<bool> UpdateClanAsync(string token, UpdateClanDto dto);
        Task<bool> KickMemberAsync(string token, string memberUserId);
        Task<bool> ChangeRoleAsync(string token, string memberUserId, ClanRole newRole);
        /// <summary>
        /// The accept flag chooses between approving and rejecting the same request id.
        /// </summary>
        Task<bool> ProcessJoinRequestAsync(string token, string requestId, bool accept);

        // ⬇️ join requests the player has sent
        Task<List<MyJoinRequestDto>?> GetMyJoinRequestsAsync(string token);
        Task<bool> CancelJoinRequestAsync(string token, string requestId);
    }
}
