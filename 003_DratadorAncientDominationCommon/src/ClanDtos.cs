/*
 * Transfer shapes for clan screens and actions: create and update inputs, a list summary, and a
 * detail view that extends the summary with bio, members, requests and league results. The
 * caller's own join requests and per-week league history have shapes of their own.
 */
namespace Dratador.AncientDomination.Common;

public class CreateClanDto
{
    public string Name { get; set; }
    public string Username { get; set; }
    public string Bio { get; set; }
    public string FlagIcon { get; set; }
    public ClanJoinSetting JoinSetting { get; set; }
    public int MinTrophies { get; set; }
}

/// <summary>
/// Identifies the target clan by ClanId and has no Name field, so a clan's name is not part of this
/// update shape.
/// </summary>
public class UpdateClanDto
{
    public string ClanId { get; set; }
    public string Username { get; set; }
    public string Bio { get; set; }
    public string FlagIcon { get; set; }
    public ClanJoinSetting JoinSetting { get; set; }
    public int MinTrophies { get; set; }
}

public class ClanSummaryDto
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Username { get; set; }
    public string FlagIcon { get; set; }
    public int MemberCount { get; set; }
    public int TotalScore { get; set; }
    public int Level { get; set; }
    public ClanJoinSetting JoinSetting { get; set; }
    public int MinTrophies { get; set; }
}

/// <summary>
/// Inherits the id, names, member count, score, level and join settings from ClanSummaryDto, so one
/// object covers both list and detail uses.
/// </summary>
public class ClanDetailDto : ClanSummaryDto
{
    public string Bio { get; set; }
    public string LeaderId { get; set; }
    public List<ClanMember> Members { get; set; }
    public DateTime CreatedAt { get; set; }
    public List<ClanJoinRequest> JoinRequests { get; set; } = new();
    public int LeagueWins { get; set; }
    public int LastLeagueRank { get; set; }
    public int BestLeagueRank { get; set; }
}

public class MyJoinRequestDto
{
    public string RequestId { get; set; }
    public string ClanId { get; set; }
    public string ClanName { get; set; }
    public JoinRequestStatus Status { get; set; }
    public DateTime RequestedAt { get; set; }
}

public class ClanLeagueHistoryDto
{
    public string WeekId { get; set; }
    public int Rank { get; set; }
    public int MedalsEarned { get; set; }
    public int MatchesPlayed { get; set; }
}
