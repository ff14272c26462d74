/*
 * Shows the roadmap list from the view model, reloads it each time the page appears, and scrolls
 * once to the current entry. A scroll is tried after loading, on every size change of the list,
 * and on a ScrollToCurrentPositionMessage. The _scrolled flag lets only the first successful try
 * scroll until it is reset. The size handler and message registration are added on appearing and
 * removed on disappearing.
 */
using System.Linq;
using Dratador.AncientDomination.ViewModels;
using Dratador.AncientDomination.Services;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.Messaging;

namespace Dratador.AncientDomination.Pages;

public partial class PlayerRoadmap : ContentPage
{
    private readonly PlayerRoadmapViewModel _viewModel;
    /// <summary>
    /// Set once a scroll is queued so later size changes don't re-center the list; reset on each
    /// appearance and by the message.
    /// </summary>
    private bool _scrolled;

    public PlayerRoadmap(PlayerRoadmapViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        _scrolled = false;
        // Loading can finish before the list has a size, so each size change tries again.
        RoadmapCollectionView.SizeChanged += OnCollectionViewReady;
        WeakReferenceMessenger.Default.Register<ScrollToCurrentPositionMessage>(this, (r, m) =>
        {
            _scrolled = false;
            TryScrollToCurrent();
        });
        await _viewModel.LoadRoadmapAsync();
        TryScrollToCurrent();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        RoadmapCollectionView.SizeChanged -= OnCollectionViewReady;
        WeakReferenceMessenger.Default.Unregister<ScrollToCurrentPositionMessage>(this);
    }

    private void OnCollectionViewReady(object? sender, EventArgs e)
    {
        TryScrollToCurrent();
    }

    private void TryScrollToCurrent()
    {
        if (_scrolled || _viewModel.IsLoading || _viewModel.RoadmapItems.Count == 0)
            return;

        // Falls back to the last unlocked item; if every item is locked, nothing scrolls and the
        // flag stays false, so later triggers retry.
        var targetItem = _viewModel.RoadmapItems.FirstOrDefault(x => x.IsCurrent)
                      ?? _viewModel.RoadmapItems.LastOrDefault(x => !x.IsLocked);

        if (targetItem != null)
        {
            _scrolled = true;
            Dispatcher.Dispatch(() =>
            {
                RoadmapCollectionView.ScrollTo(targetItem, null, ScrollToPosition.Center, false);
            });
        }
    }

    private async void OnBackButtonClicked(object sender, EventArgs e)
    {
        await NavigationHelper.GoBackAsync();
    }

    protected override bool OnBackButtonPressed()
    {
        OnBackButtonClicked(this, EventArgs.Empty);
        // Returning true suppresses the default back handling, leaving navigation to
        // NavigationHelper.
        return true;
    }

    private void OnHeroImageLoaded(object sender, EventArgs e)
    {
        if (sender is Image img)
        {
            var breathingAnim = new Animation();

            // Breathing Scale
            var breatheUp = new Animation(v => img.Scale = v, 1.0, 1.015, Easing.SinInOut);
            breathingAnim.Add(0.0, 0.5, breatheUp);
            
            var breatheDown = new Animation(v => img.Scale = v, 1.015, 1.0, Easing.SinInOut);
            breathingAnim.Add(0.5, 1.0, breatheDown);

            // Breathing TranslationY
            var moveUp = new Animation(v => img.TranslationY = v, 0.0, -4.0, Easing.SinInOut);
            breathingAnim.Add(0.0, 0.5, moveUp);

            var moveDown = new Animation(v => img.TranslationY = v, -4.0, 0.0, Easing.SinInOut);
            breathingAnim.Add(0.5, 1.0, moveDown);

            // Loops forever with a 3500 ms cycle: at 1750 ms the image is at scale 1.015 and 4
            // units up. The hash code gives each image its own animation name.
            breathingAnim.Commit(img, $"BreathingAnim{img.GetHashCode()}", 16, 3500, null, null, () => true);
        }
    }
}
