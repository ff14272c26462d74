// Stand-in for SkiaSharp.Views.Maui.SKPaintSurfaceEventArgs (package SkiaSharp.Views.Maui.Core, not served here).
namespace SkiaSharp.Views.Maui;

public class SKPaintSurfaceEventArgs : EventArgs
{
    public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
    {
        Surface = surface;
        Info = info;
    }

    public SKSurface Surface { get; }
    public SKImageInfo Info { get; }
}
