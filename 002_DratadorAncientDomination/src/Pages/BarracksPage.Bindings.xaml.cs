/*
 * Builds MAUI Binding objects whose paths name properties of SelectableTroopViewModel, one static
 * factory per property. Each factory takes a BindingExtension, though only two read its converter.
 * Paths come from nameof, so renaming a view-model property keeps each path matching it.
 */
using Dratador.AncientDomination.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Dratador.AncientDomination.Pages;

public partial class BarracksPage : ContentPage
{
    /// <summary>
    /// The extension argument is ignored here. No mode or source is set, so the target property's
    /// default binding mode applies.
    /// </summary>
    internal static BindingBase CreateBorderColorBinding(BindingExtension extension)
        => new Binding(nameof(SelectableTroopViewModel.BorderColor));

    internal static BindingBase CreateOpacityBinding(BindingExtension extension)
        => new Binding(nameof(SelectableTroopViewModel.Opacity));

    internal static BindingBase CreateSelectCommandBinding(BindingExtension extension)
        => new Binding(nameof(SelectableTroopViewModel.SelectCommand));

    /// <summary>
    /// Passes on the extension's Converter, so the image value is converted before it reaches the
    /// target. A null converter leaves it unchanged.
    /// </summary>
    internal static BindingBase CreateFaceImageBinding(BindingExtension extension)
        => new Binding(nameof(SelectableTroopViewModel.FaceImage), converter: extension.Converter);

    internal static BindingBase CreateIsUnlockedBinding(BindingExtension extension)
        => new Binding(nameof(SelectableTroopViewModel.IsUnlocked), converter: extension.Converter);

    internal static BindingBase CreateCanUpgradeBinding(BindingExtension extension)
        => new Binding(nameof(SelectableTroopViewModel.CanUpgrade));

    internal static BindingBase CreateNameBinding(BindingExtension extension)
        => new Binding(nameof(SelectableTroopViewModel.Name));

    /// <summary>
    /// Builds the same path as CreateBorderColorBinding with no mode set, so the two bindings
    /// behave alike on the same target property.
    /// </summary>
    internal static BindingBase CreateReadOnlyBorderColorBinding(BindingExtension extension)
        => new Binding(nameof(SelectableTroopViewModel.BorderColor));

    internal static BindingBase CreateIsSelectedBinding(BindingExtension extension)
        => new Binding(nameof(SelectableTroopViewModel.IsSelected));
}
