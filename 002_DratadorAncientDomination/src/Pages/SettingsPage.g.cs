#pragma warning disable 1591

namespace Dratador.AncientDomination.Pages;

[global::Microsoft.Maui.Controls.Xaml.XamlCompilationAttribute(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Skip)]
public partial class SettingsPage : global::Microsoft.Maui.Controls.ContentPage
{
    private sealed record TabRefs(global::Microsoft.Maui.Controls.Border Button, global::Microsoft.Maui.Controls.Label Icon, global::Microsoft.Maui.Controls.Label Text, global::Microsoft.Maui.Controls.BoxView Indicator, global::Microsoft.Maui.Controls.View Content, bool ShowSave);
    
    private enum ProfileTab
    {
        Profile,
        Settings,
    }
}
