namespace Dratador.AncientDomination.Common;

/// <summary>
/// Lifecycle of a chest slot.
/// </summary>
public enum ChestStatus
{
    Empty,    // Empty slot
    Waiting,  // Waiting (Not unlocked/timer not started)
    Opening,  // Timer is running
    Ready,    // Ready to collect
    Referral  // Friend invitation requirement active
}
