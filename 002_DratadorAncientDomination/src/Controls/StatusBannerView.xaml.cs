/*
 * A content view whose appearance comes entirely from its XAML, which is built once in the
 * constructor.
 */
namespace Dratador.AncientDomination.Controls;

public partial class StatusBannerView : ContentView
{
    public StatusBannerView()
    {
        InitializeComponent();
    }
}
