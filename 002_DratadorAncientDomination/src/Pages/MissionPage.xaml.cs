/*
 * Shows a mission screen bound to a MissionViewModel supplied at construction. Each time the page
 * appears it refreshes the top HUD, subscribes to the view model's reward-modal request, and loads
 * the mission. While the page is visible, reward requests are passed to the RewardModal control.
 * Both the on-screen back button and the hardware back button go through NavigationHelper.
 */
using Dratador.AncientDomination.ViewModels;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.Common;
using Microsoft.Maui.Controls;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using Microsoft.Maui.Layouts;

namespace Dratador.AncientDomination.Pages;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MissionPage : ContentPage
{
    private TaskCompletionSource<bool> _rewardNextTcs;
    private MissionViewModel _viewModel;
    private List<Label> _rewardDots = new();

    public MissionPage(MissionViewModel viewModel)
    {
        InitializeComponent();
        _viewModel = viewModel;
        BindingContext = viewModel;
    }

    /// <summary>
    /// The modal's task is returned unchanged, so whoever raises the request can await the modal.
    /// </summary>
    private Task OnShowRewardModalRequested(string chestName, string chestImageUrl, int coins, int gems, Dictionary<string, int> tokens)
    {
        return RewardModal.ShowRewardModalAsync(chestName, chestImageUrl, coins, gems, tokens);
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        TopHud.UpdateUI();
        // Subscribed on each appearance, as OnDisappearing removes it.
        _viewModel.ShowRewardModalRequested += OnShowRewardModalRequested;
        // BindingContext is read here rather than _viewModel, so a context replaced after
        // construction is the one loaded.
        if (BindingContext is MissionViewModel vm)
        {
            await vm.LoadMissionAsync();
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        if (_viewModel != null)
        {
            _viewModel.ShowRewardModalRequested -= OnShowRewardModalRequested;
        }
    }

    private async void OnBackButtonClicked(object sender, EventArgs e)
    {
        await NavigationHelper.GoBackAsync();
    }

    /// <summary>
    /// Returning true stops MAUI's default back handling. The async void click handler runs without
    /// being awaited, so this returns before navigation finishes.
    /// </summary>
    protected override bool OnBackButtonPressed()
    {
        OnBackButtonClicked(this, EventArgs.Empty);
        return true; // Prevent default back navigation
    }
}
