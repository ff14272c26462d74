// Stand-in for SkiaSharp.Views.Maui.SKTouchEventArgs and SKTouchAction (package SkiaSharp.Views.Maui.Core,
// not served here).
namespace SkiaSharp.Views.Maui;

/// <summary>
/// Only four of SkiaSharp's touch actions: this stub has no Entered, Exited or WheelChanged.
/// </summary>
public enum SKTouchAction
{
    Pressed,
    Moved,
    Released,
    Cancelled,
}

public class SKTouchEventArgs : EventArgs
{
    public SKTouchEventArgs(long id, SKTouchAction type, SKPoint location, bool inContact)
    {
        Id = id;
        ActionType = type;
        Location = location;
        InContact = inContact;
    }

    public long Id { get; }
    public SKTouchAction ActionType { get; }
    public SKPoint Location { get; }
    public bool InContact { get; }
    public bool Handled { get; set; }
}
