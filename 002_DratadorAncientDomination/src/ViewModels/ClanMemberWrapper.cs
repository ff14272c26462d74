/*
 * Adapts a ClanMember for data binding. Its pass-through properties tolerate a null Member and
 * fall back to defaults: level 1, zero trophies and donations, and "icon.png" for an empty avatar.
 * The per-viewer flags (IsMe, CanBeKicked, CanChangeRole) are plain setters filled in by whoever
 * builds the wrapper, and IsOnline is the only observable field.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Dratador.AncientDomination.ViewModels;
public partial class ClanMemberWrapper : ObservableObject
{
    public ClanMember Member { get; set; }
    /// <summary>
    /// Changing IsOnline also raises a change notification for CanBeChallenged, so a challenge
    /// button bound to it updates when presence changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanBeChallenged))]
    private bool isOnline;
    public bool CanBeKicked { get; set; }
    public bool CanChangeRole { get; set; }
    public bool IsMe { get; set; }
    public bool CanBeChallenged => IsOnline && !IsMe;
    
    // Pass-throughs for convenience binding
    public string Name => Member?.Name;
    public ClanRole Role => Member?.Role ?? ClanRole.Member;
    
    /// <summary>
    /// An unrecognised role value falls through to the same label used for Member.
    /// </summary>
    public string PersianRole => Role switch
    {
        ClanRole.Leader => "امپراتور",
        ClanRole.CoLeader => "فرمانده",
        ClanRole.Elder => "ریش‌سفید",
        ClanRole.Member => "سرباز",
        _ => "سرباز"
    };
    
    public int Level => Member?.Level ?? 1;
    public int Trophies => Member?.Trophies ?? 0;
    public int DonationsGiven => Member?.DonationsGiven ?? 0;
    public int DonationsReceived => Member?.DonationsReceived ?? 0;
    public string Avatar => !string.IsNullOrEmpty(Member?.Avatar) ? Member.Avatar : "icon.png";
    public string UserId => Member?.UserId;
}
