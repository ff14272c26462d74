/*
 * Shows the game's main hub: the top HUD is refreshed whenever the page appears, and taps on the
 * background image are turned into navigation by where they land. Each navigation shows a loading
 * overlay while it is awaited.
 */
using Dratador.AncientDomination.Services;
using Microsoft.Maui.Controls;
using System;

namespace Dratador.AncientDomination.Pages;

public partial class MainHubPage : ContentPage
{
    public MainHubPage()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Runs on every appearance, including when returning from another page.
        TopHud.UpdateUI();
    }

    // متد مدیریت کلیک روی ساختمان‌های پس‌زمینه
    private async void OnBackgroundTapped(object sender, TappedEventArgs e)
    {
        if (sender is not View viewElement) return;

        var position = e.GetPosition(viewElement);
        if (!position.HasValue) return;

        double width = viewElement.Width;
        double height = viewElement.Height;

        // Guards against dividing by zero before layout has sized the view.
        if (width <= 0 || height <= 0) return;

        // Fractions keep the hit regions independent of screen size, e.g. a tap at (500, 100) on a
        // 1000×500 view gives 0.5, 0.2 and falls in the first region.
        double px = position.Value.X / width;
        double py = position.Value.Y / height;

        // کلیک مقر
        if (px >= 0.40 && px <= 0.60 && py >= 0.00 && py <= 0.40)
        {
            try
            {
                LoadingOverlay.IsVisible = true;
                await NavigationHelper.GoToAsync<HeroSelectionPage>();
            }
            finally
            {
                // The overlay is hidden whether navigation finishes or throws.
                LoadingOverlay.IsVisible = false;
            }
        }

        // کلیک پادگان
        if (px >= 0.10 && px <= 0.40 && py >= 0.40 && py <= 0.80)
        {
            try
            {
                LoadingOverlay.IsVisible = true;
                await NavigationHelper.GoToAsync<BarracksPage>();
            }
            finally
            {
                LoadingOverlay.IsVisible = false;
            }
        }
    }

    // متد ورود به نبرد
    private async void OnEnterBattleClicked(object? sender, EventArgs e)
    {
        try
        {
            LoadingOverlay.IsVisible = true;
            await NavigationHelper.GoToAsync<MatchmakingPage>();
        }
        catch (Exception ex)
        {
            await DisplayAlert("خطا", ex.Message, "باشه");
        }
        finally
        {
            LoadingOverlay.IsVisible = false;
        }
    }
}
