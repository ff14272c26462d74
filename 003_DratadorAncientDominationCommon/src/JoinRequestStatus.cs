/*
 * Possible states of a join request: pending, accepted or rejected.
 */
namespace Dratador.AncientDomination.Common;

public enum JoinRequestStatus
{
    Pending = 0,
    Accepted = 1,
    Rejected = 2
}
