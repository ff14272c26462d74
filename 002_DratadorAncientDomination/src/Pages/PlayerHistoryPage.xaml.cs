/*
 * Shows the current player's match history as a paged list with win and loss totals. Each time the
 * page appears, LoadHistoryAsync resets paging and fetches the first twenty records. It then fades
 * in either the list or the empty state, with a pulsing loading overlay shown during the fetch.
 * LoadMoreCommand, exposed to bindings through this page as its own context, appends further pages
 * until a short page marks the history exhausted. Tapping an opponent loads that player's profile
 * before pushing its page.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Helpers;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Dratador.AncientDomination.Pages;

public partial class PlayerHistoryPage : ContentPage
{
  private readonly GameApiClient apiClient;
  private readonly GameState gameState;
  /// <summary>
  /// Offset of the last page requested; LoadMoreHistoryAsync advances it before fetching, so after
  /// the first load at 0 the next request covers records 20 to 39.
  /// </summary>
  private int _skip = 0;
  private const int _take = 20;
  /// <summary>
  /// Set when a page returns fewer than _take records, for example 13, which stops further
  /// load-more calls until the next appearance resets it.
  /// </summary>
  private bool _isExhausted = false;
  /// <summary>
  /// Stops overlapping load-more calls from fetching the same offset twice; the finally block
  /// clears it even when the fetch throws.
  /// </summary>
  private bool _isLoadingMore = false;

  public ICommand LoadMoreCommand { get; }
  public ObservableCollection<PlayerHistoryEntry> HistoryEntries { get; set; } = new();

  public PlayerHistoryPage(GameApiClient apiClient, GameState gameState)
  {
    InitializeComponent();
    this.apiClient = apiClient;
    this.gameState = gameState;

    // Set before BindingContext: the property raises no change, so the list reads it only then.
    LoadMoreCommand = new Command(async () => await LoadMoreHistoryAsync());
    BindingContext = this;
  }

  private async Task LoadMoreHistoryAsync()
  {
    if (_isLoadingMore || _isExhausted) return;
    _isLoadingMore = true;

    try
    {
      string playerId = gameState.CurrentPlayer.Id;
      if (!string.IsNullOrWhiteSpace(playerId))
      {
        _skip += _take;
        var history = await apiClient.GetPlayerHistoryAsync(playerId, _skip, _take);
        if (history != null)
        {
          // Only this page is sorted before being appended; entries already in the list are not
          // reordered.
          var sortedHistory = history.OrderByDescending(r => r.Date);
          foreach (var record in sortedHistory)
          {
            var entry = new PlayerHistoryEntry
            {
              Date = record.Date,
              OpponentId = record.OpponentId,
              OpponentName = Dratador.AncientDomination.Helpers.BotHelper.GetBotName(record.OpponentName, record.OpponentId),
              IsWin = record.IsWin,
              TotalPoints = record.TotalPoints,
            };
            HistoryEntries.Add(entry);
          }

          if (history.Count < _take)
          {
            _isExhausted = true;
          }
        }
      }
      UpdateStats();
    }
    finally
    {
      _isLoadingMore = false;
    }
  }

  /// <summary>
  /// Runs on every appearance, so returning from an opponent's profile reloads the first page and
  /// drops appended pages.
  /// </summary>
  protected override async void OnAppearing()
  {
    base.OnAppearing();
    await LoadHistoryAsync();
  }

  private async Task LoadHistoryAsync()
  {
    LoadingOverlay.IsVisible = true;
    HistoryCollectionView.IsVisible = false;
    EmptyState.IsVisible = false;
    // Not awaited, so the pulse runs during the fetch and ends by itself once the overlay is
    // hidden.
    _ = AnimateLoadingIcon();

    try
    {
      string playerId = gameState.CurrentPlayer.Id;
      if (!string.IsNullOrWhiteSpace(playerId))
      {
        _skip = 0;
        _isExhausted = false;
        var history = await apiClient.GetPlayerHistoryAsync(playerId, _skip, _take);
        HistoryEntries.Clear();
        if (history != null)
        {
          var sortedHistory = history.OrderByDescending(r => r.Date);
          foreach (var record in sortedHistory)
          {
            var entry = new PlayerHistoryEntry
            {
              Date = record.Date,
              OpponentId = record.OpponentId,
              OpponentName = BotHelper.GetBotName(record.OpponentName, record.OpponentId),
              IsWin = record.IsWin,
              TotalPoints = record.TotalPoints,
            };
            HistoryEntries.Add(entry);
          }

          if (history.Count < _take)
          {
            _isExhausted = true;
          }
        }
      }

      UpdateStats();
      await FadeOutLoading();

      if (HistoryEntries.Count == 0)
      {
        EmptyState.IsVisible = true;
        EmptyState.Opacity = 0;
        await EmptyState.FadeTo(1, 400);
      }
      else
      {
        HistoryCollectionView.IsVisible = true;
        HistoryCollectionView.Opacity = 0;
        await HistoryCollectionView.FadeTo(1, 400);
      }
    }
    catch (Exception)
    {
      await FadeOutLoading();
      EmptyState.IsVisible = true;
      EmptyState.Opacity = 0;
      await EmptyState.FadeTo(1, 400);
    }
  }

  /// <summary>
  /// Totals count only the entries loaded so far; with 20 loaded and 12 wins the labels read 20, 12
  /// and 8.
  /// </summary>
  private void UpdateStats()
  {
    int total = HistoryEntries.Count;
    int wins = HistoryEntries.Count(e => e.IsWin);
    int losses = total - wins;

    TotalGamesLabel.Text = total.ToString();
    WinsLabel.Text = wins.ToString();
    LossesLabel.Text = losses.ToString();
  }

  private async Task AnimateLoadingIcon()
  {
    while (LoadingOverlay.IsVisible)
    {
      await LoadingIconBorder.ScaleTo(1.08, 700, Easing.SinInOut);
      await LoadingIconBorder.ScaleTo(1.0, 700, Easing.SinInOut);
    }
  }

  private async Task FadeOutLoading()
  {
    await LoadingOverlay.FadeTo(0, 300);
    LoadingOverlay.IsVisible = false;
    // Restoring opacity lets the next load show the overlay just by making it visible.
    LoadingOverlay.Opacity = 1;
  }

  private async void OnBackClicked(object? sender, EventArgs e)
  {
    await NavigationHelper.GoBackAsync();
  }

  protected override bool OnBackButtonPressed()
  {
    OnBackClicked(this, EventArgs.Empty);
    // Returning true marks the back press as handled, so only the helper's navigation runs.
    return true;
  }

  private async void OnOpponentTapped(object? sender, EventArgs e)
  {
    // Each row's binding context is its PlayerHistoryEntry; rows without an opponent id do
    // nothing.
    if ((sender as BindableObject)?.BindingContext is not PlayerHistoryEntry entry)
      return;

    if (string.IsNullOrEmpty(entry.OpponentId))
      return;

    var vm = new PlayerProfileViewModel(apiClient);
    // Start data fetch then navigate
    await vm.LoadPlayerProfileAsync(entry.OpponentId);

    await Application.Current.MainPage.Navigation.PushAsync(new PlayerProfilePage(vm));
  }
}
