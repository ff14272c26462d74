/*
 * The current league week as seen by the caller: status, top clans, enrollment, tickets used and
 * medals earned.
 */
namespace Dratador.AncientDomination.Common;

public class LeagueStateDto
{
    public string? WeekId { get; set; }
    public LeagueStatus Status { get; set; }
    public List<LeagueClanInfo> TopClans { get; set; } = new();
    public bool IsEnrolled { get; set; }
    public int TicketsUsed { get; set; }
    public int MedalsEarned { get; set; }
}
