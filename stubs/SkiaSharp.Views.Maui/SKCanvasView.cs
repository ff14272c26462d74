// Stand-in for SkiaSharp.Views.Maui.Controls.SKCanvasView (package SkiaSharp.Views.Maui.Controls, not served
// here). No platform renders it: InvalidateSurface draws on the UI thread's next turn into an offscreen SkiaSharp
// surface of the view's size in pixels (as Android's canvas), so the drawing code runs for real; touches come in
// through OnTouch. A view with no size of its own (not laid out) fills the screen.
using Microsoft.Maui.Devices;
using SkiaSharp;

namespace SkiaSharp.Views.Maui.Controls;

public class SKCanvasView : View
{
    public event EventHandler<SKPaintSurfaceEventArgs>? PaintSurface;
    public event EventHandler<SKTouchEventArgs>? Touch;

    public bool EnableTouchEvents { get; set; }

    bool drawPending;

    // As on a device, the view is drawn on the UI thread's next turn, once however often it was invalidated.
    public void InvalidateSurface()
    {
        if (drawPending) return;
        drawPending = true;
        Dispatcher.Dispatch(() =>
        {
            drawPending = false;
            Draw().Dispose();
        });
    }

    /// <summary>What a screenshot sees: the view drawn into a new image.</summary>
    public SKImage Snapshot()
    {
        using var surface = Draw();
        return surface.Snapshot();
    }

    SKSurface Draw()
    {
        // Its size in device-independent units times the density; not laid out (no Width/Height and no size
        // request): the screen's size in pixels.
        var screen = DeviceDisplay.Current.MainDisplayInfo;
        var info = new SKImageInfo(Size(Width * screen.Density, WidthRequest * screen.Density, (int)screen.Width),
            Size(Height * screen.Density, HeightRequest * screen.Density, (int)screen.Height));
        var surface = SKSurface.Create(info);
        PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
        return surface;
    }

    // What the platform does when a finger touches the view.
    public void OnTouch(SKTouchEventArgs e)
    {
        if (EnableTouchEvents) Touch?.Invoke(this, e);
    }

    static int Size(double actual, double request, int fallback) =>
        actual > 0 ? (int)Math.Ceiling(actual) : request > 0 ? (int)Math.Ceiling(request) : fallback;
}
