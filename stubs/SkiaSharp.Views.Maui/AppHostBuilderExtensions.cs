// Stand-in for SkiaSharp.Views.Maui.Controls.Hosting (package SkiaSharp.Views.Maui.Controls, not served here).
// With no platform there are no view handlers to register.
namespace SkiaSharp.Views.Maui.Controls.Hosting;

public static class AppHostBuilderExtensions
{
    public static MauiAppBuilder UseSkiaSharp(this MauiAppBuilder builder) => builder;
}
