/*
 * Plain settable data holder pairing main and detail text with a MAUI color.
 */
using Microsoft.Maui.Graphics;

namespace Dratador.AncientDomination.Client.Models;

public class LogItemViewModel
{
    public string MainText { get; set; }
    public string DetailText { get; set; }
    public Color LogColor { get; set; }
}
