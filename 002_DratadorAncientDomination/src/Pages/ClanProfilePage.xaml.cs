/*
 * Shows a clan profile bound to a view model passed in by the caller, logs any failure while
 * loading the page layout before rethrowing it, and pops itself off the navigation stack when back
 * is tapped.
 */
using Microsoft.Maui.Controls;
using Dratador.AncientDomination.ViewModels;
using System;

namespace Dratador.AncientDomination.Pages;

public partial class ClanProfilePage : ContentPage
{
    private readonly ClanProfileViewModel _viewModel;

    public ClanProfilePage(ClanProfileViewModel viewModel)
    {
        try
        {
            InitializeComponent();
        }
        catch (Exception ex)
        {
            App.LogCrash(ex, "ClanProfilePage Constructor InitializeComponent");
            throw; // Re-throw to ensure we see it if it's a critical failure
        }
        // Bindings resolve against this view model, so it is set only after the layout loads.
        BindingContext = _viewModel = viewModel;
    }

    protected override async void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
    }

    private async void OnBackTapped(object sender, EventArgs e)
    {
        // Returns to the page beneath this one on the stack.
        await Navigation.PopAsync();
    }
}
