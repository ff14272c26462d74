namespace Dratador.AncientDomination.Common;

/// <summary>
/// Progresses from Locked to Unlocking to ReadyToOpen.
/// </summary>
public enum ChestStatus
{
    Locked,
    Unlocking,
    ReadyToOpen
}
