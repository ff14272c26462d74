/*
 * Shows the main menu's chest slots. A page loop animates each bound chest view according to its
 * status. ChestViewModel turns a Chest into an image path, a name, status text and a ready flag,
 * using template data from GameDataRegistry. Setting Chest refreshes all of these. UpdateStatus
 * can move an Opening chest whose timer has run out to ReadyToOpen by changing the shared Chest
 * object, then recomputes the image.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Converters;
using Microsoft.Maui.Graphics;

namespace Dratador.AncientDomination.Pages;

using Dratador.AncientDomination.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Threading.Tasks;

public partial class MainMenuPage : ContentPage
{
	/// <summary>
	/// Each pass lasts about 1.9 seconds: 1600 ms inside the main-thread call plus the 300 ms
	/// delay. Only the loop condition and the 300 ms delay react to the token.
	/// </summary>
	private async Task LoopAnimations(CancellationToken token)
	{
		while (!token.IsCancellationRequested)
		{
			try
			{
				await MainThread.InvokeOnMainThreadAsync(async () =>
				{
					if (ChestsLayout != null)
					{
						foreach (var child in ChestsLayout.Children)
						{
							// Empty slots and views bound to anything other than a ChestViewModel
							// are skipped.
							if (child is View view && view.BindingContext is ChestViewModel vm && vm.HasChest)
							{

								if (vm.Chest.Status == ChestStatus.ReadyToOpen)
								{
									// Animations are started without being awaited, so lift and
									// scale run in parallel. The view rises 6 units and grows to
									// 1.08 in 250 ms, then settles back with a bounce over 350 ms.
									_ = view.TranslateTo(0, -6, 250, Easing.CubicOut)
										.ContinueWith(_ => view.TranslateTo(0, 0, 350, Easing.BounceOut));

									_ = view.ScaleTo(1.08, 250, Easing.CubicOut)
										.ContinueWith(_ => view.ScaleTo(1.0, 350, Easing.BounceOut));
								}
								else if (vm.Chest.Status == ChestStatus.Opening)
								{
									// A short 2-degree wobble either way, returning to 0.
									_ = view.RotateTo(2, 50)
										.ContinueWith(_ => view.RotateTo(-2, 100))
										.ContinueWith(_ => view.RotateTo(0, 50));
								}
							}
						}
					}
					// Awaited inside the main-thread call, so the next pass starts only after this
					// pause. The pause is not cancellable.
					await Task.Delay(1600);
				});

				// Cancellation throws TaskCanceledException here, which ends the loop. Any other
				// exception ends it as well.
				await Task.Delay(300, token);
			}
			catch (TaskCanceledException) { break; }
			catch { break; }
		}
	}
}
public partial class ChestViewModel : ObservableObject
{
    private Common.Chest? _chest;

    [ObservableProperty]
    private string? imageUrl;

    [ObservableProperty]
    private string? statusText;

    [ObservableProperty]
    private string? chestName;

    [ObservableProperty]
    private bool isReadyToOpen;

    public Common.Chest? Chest
    {
        get => _chest;
        set
        {
            // The notifications and updates below run on every assignment, even when SetProperty
            // sees no change.
            SetProperty(ref _chest, value);
            OnPropertyChanged(nameof(IsEmpty));
            OnPropertyChanged(nameof(HasChest));
            UpdateImageUrl();
            // UpdateStatus may promote the status and then recomputes the image, so the image from
            // the line above can be replaced.
            UpdateStatus();
        }
    }

    public bool IsEmpty => Chest == null;
    public bool HasChest => Chest != null;

    public ChestViewModel(Common.Chest? chest)
    {
        Chest = chest;
        UpdateImageUrl();
    }

    private void UpdateImageUrl()
    {
        if (Chest != null)
        {
            string? imageUrl = null;
            // Look up in registry to decide which image URL to use based on status
            var templateId = Chest.ChestTemplateId ?? string.Empty;
            // With no template id or no registry entry, no image is chosen here and the file-name
            // fallback is used.
            if (!string.IsNullOrEmpty(templateId) && GameDataRegistry.Chests.TryGetValue(templateId, out var info))
            {
                // Closed uses the closed image. Opening prefers the opening image, and ReadyToOpen
                // prefers the opened image; both fall back to the closed image.
                if (Chest.Status == ChestStatus.Closed && !string.IsNullOrWhiteSpace(info.ClosedImageUrl)) imageUrl = info.ClosedImageUrl;
                else if (Chest.Status == ChestStatus.Opening && !string.IsNullOrWhiteSpace(info.OpeningImageUrl)) imageUrl = info.OpeningImageUrl;
                else if (Chest.Status == ChestStatus.ReadyToOpen && !string.IsNullOrWhiteSpace(info.OpenedImageUrl)) imageUrl = info.OpenedImageUrl;
                else if (Chest.Status == ChestStatus.ReadyToOpen && !string.IsNullOrWhiteSpace(info.ClosedImageUrl)) imageUrl = info.ClosedImageUrl; // ready visually shows closed
                else if (Chest.Status == ChestStatus.Opening && !string.IsNullOrWhiteSpace(info.ClosedImageUrl)) imageUrl = info.ClosedImageUrl; // Opening visually shows closed
                else if (Chest.Status == ChestStatus.Closed && !string.IsNullOrWhiteSpace(info.ClosedImageUrl)) imageUrl = info.ClosedImageUrl;
            }

            if (!string.IsNullOrWhiteSpace(imageUrl))
            {
                imageUrl = LocalImageConverter.ConvertStatic(imageUrl, null);
            }
            else
            {
                // Template "Gold" with status Opening gives "gold_opening.png", placed under
                // Raw/chests when a base path is set.
                imageUrl = $"{Chest.ChestTemplateId}_{Chest.Status}.png".ToLower();
                if (!string.IsNullOrEmpty(GameConfig.LocalResourceBasePath))
                    imageUrl = Path.Combine(GameConfig.LocalResourceBasePath, "Raw", "chests", imageUrl);
            }

            // Update if changed
            if (ImageUrl != imageUrl)
                ImageUrl = imageUrl;
        }
        else
        {
            ImageUrl = null;
        }
    }

    public void UpdateStatus()
    {
        if (Chest == null)
        {
            // An empty slot gets a fixed label, no name and no ready flag.
            StatusText = "خالی";
            ChestName = string.Empty;
            IsReadyToOpen = false;
            return;
        }

        // یافتن اسم صندوق از دیکشنری
        var templateId = Chest.ChestTemplateId ?? string.Empty;
        if (!string.IsNullOrEmpty(templateId) && GameDataRegistry.Chests.TryGetValue(templateId, out var info))
        {
            ChestName = info.Name;
        }
        else
        {
            ChestName = "صندوق";
        }

        if (Chest.Status == ChestStatus.Closed)
        {
            StatusText = "قفل";
            IsReadyToOpen = false;
        }
        else if (Chest.Status == ChestStatus.Opening)
        {
            // Without a start time, the status text and ready flag keep their previous values.
            if (Chest.UnlockStartTime.HasValue)
            {
                // Unknown templates unlock after one minute.
                var unlockDuration = !string.IsNullOrEmpty(templateId) && GameDataRegistry.Chests.ContainsKey(templateId)
                    ? GameDataRegistry.Chests[templateId].UnlockTime
                    : TimeSpan.FromMinutes(1);

                // Started at 10:00:00 UTC with a 1 h duration, at 10:20:30 this leaves 39:30 and
                // displays "00:39:30". Hours are not wrapped at 24.
                var remaining = Chest.UnlockStartTime.Value + unlockDuration - DateTime.UtcNow;

                if (remaining.TotalSeconds <= 0)
                {
                    // Changes the shared Chest directly rather than through the setter, so no
                    // Chest change is raised.
                    Chest.Status = ChestStatus.ReadyToOpen;
                    StatusText = "باز کردن";
                    IsReadyToOpen = true;
                }
                else
                {
                    StatusText = $"{(int)remaining.TotalHours:D2}:{remaining.Minutes:D2}:{remaining.Seconds:D2}";
                    IsReadyToOpen = false;
                }
            }
        }
        else if (Chest.Status == ChestStatus.ReadyToOpen)
        {
            StatusText = "باز کردن";
            IsReadyToOpen = true;
        }

        // Update image URL based on new status
        UpdateImageUrl();
    }
}
