// Stand-in for SkiaSharp.Views.Maui.Controls.SKCanvasView (package SkiaSharp.Views.Maui.Controls, not served
// here). No platform renders it: InvalidateSurface draws at once into an offscreen SkiaSharp surface of the
// view's size, so the drawing code runs for real; touches come in through OnTouch.
using SkiaSharp;

namespace SkiaSharp.Views.Maui.Controls;

public class SKCanvasView : View
{
    // Used when the view has not been laid out yet (no Width/Height and no size request).
    const int FallbackWidth = 1080, FallbackHeight = 1920;

    public event EventHandler<SKPaintSurfaceEventArgs>? PaintSurface;
    public event EventHandler<SKTouchEventArgs>? Touch;

    public bool EnableTouchEvents { get; set; }

    public void InvalidateSurface()
    {
        var info = new SKImageInfo(Size(Width, WidthRequest, FallbackWidth), Size(Height, HeightRequest, FallbackHeight));
        using var surface = SKSurface.Create(info);
        PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
    }

    // What the platform does when a finger touches the view.
    public void OnTouch(SKTouchEventArgs e)
    {
        if (EnableTouchEvents) Touch?.Invoke(this, e);
    }

    static int Size(double actual, double request, int fallback) =>
        actual > 0 ? (int)Math.Ceiling(actual) : request > 0 ? (int)Math.Ceiling(request) : fallback;
}
