/*
 * Shows every hero in the shared registry as a card in a two-column grid, picks a hero when the
 * page appears, then fetches hero data from the game API and patches the registry entries in
 * place. OnAppearing drives the flow: it refreshes the top HUD, rebuilds the cards through
 * PopulateHeroesList, and selects a hero. After the awaited fetch, if any entry changed, it
 * rebuilds the grid and selects again on the main thread. _heroCards is rebuilt with the grid, so
 * a card looked up before a rebuild is stale.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using System;
using System.Collections.Generic;
using System.Linq;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.State;

namespace Dratador.AncientDomination.Pages;

public partial class HeroSelectionPage : ContentPage
{
    private HeroInfo _selectedHero;
    private readonly GameState _state;
    /// <summary>
    /// Keyed by the HeroInfo instances held in GameDataRegistry.Heroes. Lookups across rebuilds
    /// depend on the registry keeping the same instances, which holds here because the fetch
    /// mutates entries rather than replacing them.
    /// </summary>
    private readonly Dictionary<HeroInfo, Border> _heroCards = new Dictionary<HeroInfo, Border>();
    private readonly string _mode;

    public HeroSelectionPage(GameState state)
    {
        InitializeComponent();
        // When no state is passed, GameState is resolved from the app's service provider. The rest
        // of the page reads _state without null checks, so one of these sources must supply it.
        _state = state ?? Application.Current.MainPage?.Handler?.MauiContext?.Services.GetService<GameState>();
    }

    public HeroSelectionPage(GameState state, string mode) : this(state)
    {
        _mode = mode;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        this.TopHud.UpdateUI();
        PopulateHeroesList();

        // On reappearing, the earlier choice is reapplied. Its card comes from the freshly rebuilt
        // map because the old cards were discarded, and _selectedHero is nulled before SelectHero.
        if (_selectedHero != null && _heroCards.TryGetValue(_selectedHero, out var card))
        {
            var savedHero = _selectedHero;
            _selectedHero = null;
            SelectHero(savedHero, card);
        }
        else if (_heroCards.Count > 0)
        {
            // Fallback order: the player's current HeroType if it is enabled and unlocked, then
            // the first enabled and unlocked hero, then any enabled hero. A null UnlockedHeroes
            // list counts every hero as unlocked. If no hero is enabled, nothing is selected.
            HeroInfo fallback = null;
            if (_state.CurrentPlayer != null)
                fallback = _heroCards.Keys.FirstOrDefault(h => h.Id == _state.CurrentPlayer.HeroType && h.IsEnabled && (_state.CurrentPlayer.UnlockedHeroes == null || _state.CurrentPlayer.UnlockedHeroes.Contains(h.Id)));
            if (fallback == null)
                fallback = _heroCards.Keys.FirstOrDefault(h => h.IsEnabled && (_state.CurrentPlayer?.UnlockedHeroes == null || _state.CurrentPlayer.UnlockedHeroes.Contains(h.Id))) ??
                           _heroCards.Keys.FirstOrDefault(h => h.IsEnabled);
            if (fallback != null)
                SelectHero(fallback, _heroCards[fallback]);
        }

        // Without a registered GameApiClient, only the local registry data is shown.
        var apiClient = Application.Current.MainPage.Handler?.MauiContext?.Services.GetService<GameApiClient>();
        if (apiClient != null)
        {
            var heroes = await apiClient.GetHeroesAsync();
            if (heroes != null && heroes.Count > 0)
            {
                bool heroUpdated = false;

                foreach (var h in heroes)
                {
                    // Server heroes with no registry entry are ignored.
                    if (GameDataRegistry.Heroes.TryGetValue(h.Id, out var staticHero))
                    {
                        bool cardUpdated = false;
                        // IsEnabled is copied whatever its value, while image fields are only
                        // overwritten by non-empty server values. For example, local "a.png"
                        // against a server value of "" keeps "a.png".
                        if (staticHero.IsEnabled != h.IsEnabled)
                        {
                            staticHero.IsEnabled = h.IsEnabled;
                            cardUpdated = true;
                        }

                        // Always update images if they exist in DB
                        if (staticHero.HeroImage != h.HeroImage && !string.IsNullOrEmpty(h.HeroImage))
                        {
                            staticHero.HeroImage = h.HeroImage;
                            cardUpdated = true;
                        }
                        if (staticHero.HeroFullLevel1 != h.HeroFullLevel1 && !string.IsNullOrEmpty(h.HeroFullLevel1))
                        {
                            staticHero.HeroFullLevel1 = h.HeroFullLevel1;
                            cardUpdated = true;
                        }
                        if (staticHero.HeroFullLevel2 != h.HeroFullLevel2 && !string.IsNullOrEmpty(h.HeroFullLevel2))
                        {
                            staticHero.HeroFullLevel2 = h.HeroFullLevel2;
                            cardUpdated = true;
                        }
                        if (staticHero.HeroFullLevel3 != h.HeroFullLevel3 && !string.IsNullOrEmpty(h.HeroFullLevel3))
                        {
                            staticHero.HeroFullLevel3 = h.HeroFullLevel3;
                            cardUpdated = true;
                        }
                        if (staticHero.HeroFullLevel4 != h.HeroFullLevel4 && !string.IsNullOrEmpty(h.HeroFullLevel4))
                        {
                            staticHero.HeroFullLevel4 = h.HeroFullLevel4;
                            cardUpdated = true;
                        }
                        if (staticHero.HeroFullLevel5 != h.HeroFullLevel5 && !string.IsNullOrEmpty(h.HeroFullLevel5))
                        {
                            staticHero.HeroFullLevel5 = h.HeroFullLevel5;
                            cardUpdated = true;
                        }

                        if (cardUpdated) heroUpdated = true;
                    }
                }

                if (heroUpdated)
                {
                    // The grid rebuild runs on the main thread because it changes UI children
                    // after the await.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        PopulateHeroesList();
                        var h = _selectedHero;
                        // The player's current hero wins over the present selection, but only if
                        // that hero is enabled and unlocked; otherwise the present selection is
                        // kept.
                        if (_state.CurrentPlayer != null && h != null && h.Id != _state.CurrentPlayer.HeroType)
                        {
                            var fallback = _heroCards.Keys.FirstOrDefault(x => x.Id == _state.CurrentPlayer.HeroType && x.IsEnabled && (_state.CurrentPlayer.UnlockedHeroes == null || _state.CurrentPlayer.UnlockedHeroes.Contains(x.Id)));
                            if (fallback != null) h = fallback;
                        }
                        if (h != null && _heroCards.TryGetValue(h, out var card))
                        {
                            _selectedHero = null;
                            SelectHero(h, card);
                        }
                    });
                }
            }
        }
    }

    private void PopulateHeroesList()
    {
        // Rows and columns are cleared along with the children so that repeated calls do not pile
        // up grid definitions.
        HeroesListGrid.Children.Clear();
        HeroesListGrid.RowDefinitions.Clear();
        HeroesListGrid.ColumnDefinitions.Clear();
        _heroCards.Clear();

        HeroesListGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        HeroesListGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

        // Enabled heroes come first, since descending order puts true before false, then heroes
        // are ordered by UnlockLevel ascending.
        var sortedHeroes = GameDataRegistry.Heroes.Values.OrderByDescending(h => h.IsEnabled).ThenBy(h => h.UnlockLevel).ToList();
        int row = 0, col = 0;

        foreach (var hero in sortedHeroes)
        {
            // A new auto-height row starts at each column 0. For example, five heroes land at
            // (0,0), (0,1), (1,0), (1,1) and (2,0), giving three rows with one card in the last.
            if (col == 0) HeroesListGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var card = CreateHeroCard(hero);
            _heroCards[hero] = card;

            Grid.SetRow(card, row);
            Grid.SetColumn(card, col);
            HeroesListGrid.Add(card);

            col++;
            if (col > 1) { col = 0; row++; }
        }
    }
}
