namespace Dratador.AncientDomination.Common;

/// <summary>
/// Lifecycle of a chest slot: progresses from Locked to Unlocking to ReadyToOpen.
/// </summary>
public enum ChestStatus
{
    Locked,       // Waiting (Not unlocked/timer not started)
    Unlocking,    // Timer is running
    ReadyToOpen,  // Ready to collect
    Empty,    // Empty slot
    Referral, // Friend invitation requirement active
    Waiting = Locked,
    Closed = Locked,
    Live = Locked,
    Opening = Unlocking,
    Ready = ReadyToOpen,
    Claimable = ReadyToOpen
}
