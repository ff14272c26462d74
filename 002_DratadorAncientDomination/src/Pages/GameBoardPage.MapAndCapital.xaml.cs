/*
 * Draws the game board's map layers and runs the capital menu. Background tasks build
 * shared-border paths and a unioned world outline, swap them into fields, then ask the main thread
 * to redraw the canvas. UpdateMapCache needs that outline first: it paints the background bitmap,
 * biome textures, faction tints, borders and walls into one image, which is reused until
 * _isMapCacheDirty is set again. The capital bottom sheet fills its gold, troop slider and
 * wall-upgrade state from the local player's profile. Its confirm buttons set _isProcessingAction,
 * close the sheet and send a request through ProcessTurnAsync.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Helpers;
using Dratador.AncientDomination.Services;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Plugin.Maui.Audio;
using SkiaSharp;
using SkiaSharp.Views.Maui;
using SkiaSharp.Views.Maui.Controls;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Dratador.AncientDomination.Pages;

public partial class GameBoardPage : ContentPage
{
    /// <summary>
    /// Builds a new border dictionary on the thread pool from provinces owned by Player1, Player2
    /// or Neutral. Each neighbouring pair becomes one entry, and the new dictionary then replaces
    /// the field in a single step.
    /// </summary>
    private void BuildSharedBordersCache()
    {
        _ = Task.Run(() =>
        {
            var newCache = new ConcurrentDictionary<(int id1, int id2), SKPath>();
            var validProvs = _provinces.Where(p => p.Faction == Faction.Player1 || p.Faction == Faction.Player2 || p.Faction == Faction.Neutral).ToList();

            foreach (var p1 in validProvs)
            {
                if (p1.Path == null || p1.Path.IsEmpty) continue;

                foreach (var neighborId in p1.NeighborIds)
                {
                    // Linear search per neighbour, so the loop costs roughly provinces ×
                    // neighbours × provinces; a neighbour of another faction is not in validProvs
                    // and is skipped.
                    var p2 = validProvs.FirstOrDefault(p => p.Id == neighborId);
                    if (p2 == null) continue;

                    // The key is ordered smallest id first, so provinces 7 and 3 both map to (3,
                    // 7), and the pair is computed once however often it is seen.
                    var id1 = Math.Min(p1.Id, neighborId);
                    var id2 = Math.Max(p1.Id, neighborId);

                    if(!newCache.ContainsKey((id1, id2)))
                    {
                        var border = SkiaGraphicsHelper.GetSharedBorder(p1, p2);
                        // Pairs with no common edge get no entry, so a lookup misses rather than
                        // returning an empty path.
                        if (border != null && !border.IsEmpty)
                            newCache[(id1, id2)] = border;
                    }
                }
            }

            // Atomic assignment
            var oldCache = _sharedBordersCache;
            // The reference is replaced instead of editing the live dictionary, so a reader sees
            // either the whole old set or the whole new set.
            _sharedBordersCache = newCache;

            // Delay disposal to avoid "Object Disposed" crashes on SKCanvas thread
            Task.Delay(1000).ContinueWith(_ => {
                // Runs after the one-second delay, by which time a draw still holding old paths
                // should have finished.
                foreach (var path in oldCache.Values) path?.Dispose();
                oldCache.Clear();
            });

            // The canvas view is a UI element, so the redraw request is marshalled to the main
            // thread.
            MainThread.BeginInvokeOnMainThread(() => _canvasView?.InvalidateSurface());
        });
    }

    /// <summary>
    /// Only Player1 and Player2 provinces get walls; each uses its owner's wall type, or Wooden
    /// when that profile is null.
    /// </summary>
    private void DrawAllProvinceWalls(SKCanvas canvas)
    {
        if (_currentGame == null) return;

        WallType p1Wall = _currentGame.Player1?.WallType ?? WallType.Wooden;
        WallType p2Wall = _currentGame.Player2?.WallType ?? WallType.Wooden;

        foreach (var p in _provinces)
        {
            if (p.Path == null || p.Path.IsEmpty) continue;
            // Fully transparent provinces are skipped here, as in the cached fill pass.
            if (p.Color.Alpha == 0) continue;

            if (p.Faction == Faction.Player1 || p.Faction == Faction.Player2)
            {
                var wallLevel = p.Faction == Faction.Player1 ? p1Wall : p2Wall;

                canvas.Save();
                // Clipping to the province keeps the wall stroke inside its own outline. Restore
                // drops the clip; without it the clips would intersect province after province and
                // hide later walls.
                canvas.ClipPath(p.Path, SKClipOperation.Intersect);

                SkiaGraphicsHelper.DrawProvinceWall(canvas, p.Path, wallLevel);

                canvas.Restore();
            }
        }
    }
    
    private void OnCapitalMenuBtnClicked(object? sender, EventArgs e)
    {
        // Taps do nothing unless it is the local player's turn, no AI turn or other action is
        // running, and the action sheet is closed.
        if (!_isPlayersTurn || _isAiTurnInProgress || _isProcessingAction || ActionBottomSheet.IsVisible)
            return;

        var capitalProv = _provinces.FirstOrDefault(p => p.Faction == _myFaction && p.IsCapital);
        
        if (capitalProv != null)
        {
            OpenCapitalBottomSheet(capitalProv);
            return;
        }

        // No capital owned by this faction means buying and upgrading are unavailable, so an alert
        // is shown instead of the sheet.
        _ = AlertService.ShowCustomAlertAsync("اخطار", "پایتخت شما سقوط کرده است! دیگر امکان ارتقا و خرید نیرو وجود ندارد.", "تایید", null);
    }
    
    /// <summary>
    /// The three animations run together for 200 ms, and only then are the views hidden and
    /// _capitalProvince cleared.
    /// </summary>
    private async void CloseCapitalBottomSheet()
    {
        await Task.WhenAll(
            OverlayBackground.FadeTo(0, 200, Easing.Linear),
            CapitalBottomSheet.FadeTo(0, 200, Easing.CubicIn),
            CapitalBottomSheet.ScaleTo(0.8, 200, Easing.CubicIn)
        );

        CapitalBottomSheet.IsVisible = false;
        OverlayBackground.IsVisible = false;
        CameraControls.IsVisible = true;
        _capitalProvince = null;
    }

    private void OnCloseCapitalClicked(object? sender, EventArgs e)
        => CloseCapitalBottomSheet();

    private async void OnConfirmBuyTroopClicked(object? sender, EventArgs e)
    {
        // The slider is continuous, so its value is rounded; 12.6 becomes 13 units.
        int units = (int)Math.Round(BuyTroopSlider.Value);
        if (_isProcessingAction || _capitalProvince == null || units <= 0) return;

        // Set before closing so a second tap returns at the guard above.
        _isProcessingAction = true;
        CloseCapitalBottomSheet();
        // CloseCapitalBottomSheet is not awaited and clears _capitalProvince only after its
        // animation, so the province id is still set while this request is built.
        var request = new ResourceActionRequest { GameId = _currentGame.Id, ProvinceId = _capitalProvince.Id, Amount = units };
        await ProcessTurnAsync(() => _apiClient.BuyTroopsAsync(request));
    }

    private async void OnUpgradeWallClicked(object? sender, EventArgs e)
    {
        if (_isProcessingAction || _capitalProvince == null) return;
        
        _isProcessingAction = true;
        CloseCapitalBottomSheet();
        
        // The wall request carries only the game and province ids, with no amount.
        var request = new ResourceActionRequest { GameId = _currentGame.Id, ProvinceId = _capitalProvince.Id };
        await ProcessTurnAsync(() => _apiClient.UpgradeWallAsync(request));
    }
    
    /// <summary>
    /// Stores the province that the confirm handlers read. It resets the troop slider and sizes it
    /// to affordable units at 5 gold each: 1234 gold gives a maximum of 246.
    /// </summary>
    private void OpenCapitalBottomSheet(Province capitalProv)
    {
        _capitalProvince = capitalProv;
        
        var myProfile = (_myFaction == Faction.Player1) ? _currentGame.Player1 : _currentGame.Player2;
        int playerGold = myProfile?.Gold ?? 0;

        CapitalCurrentGoldLabel.Text = UIHelper.FormatNumber(playerGold); 
        UpdateWallUI();

        int maxAffordableUnits = playerGold / 5;

        BuyTroopSlider.Minimum = 0;
        BuyTroopSlider.Maximum = maxAffordableUnits;
        BuyTroopSlider.Value = 0; 
        BuyTroopAmountLabel.Text = "0"; 
        BuyTroopCostLabel.Text = "0"; 
        // Stays disabled until OnBuyTroopSliderChanged sees at least one unit.
        ConfirmBuyTroopButton.IsEnabled = false;

        CameraControls.IsVisible = false;
        CapitalBottomSheet.IsVisible = true;
        OverlayBackground.IsVisible = true;

        // These animations are not awaited. They start from the zero opacity and 0.8 scale left by
        // the last close.
        OverlayBackground.FadeTo(1, 200, Easing.Linear);
        CapitalBottomSheet.FadeTo(1, 250, Easing.CubicOut);
        CapitalBottomSheet.ScaleTo(1.0, 250, Easing.SpringOut);
    }
    
    private void OnBuyTroopSliderChanged(object sender, ValueChangedEventArgs e)
    {
        int units = (int)Math.Round(e.NewValue);
        // Same 5 gold per unit as the slider maximum, so 246 units cost 1230 gold.
        int cost = units * 5; 

        BuyTroopAmountLabel.Text = UIHelper.FormatNumber(units);
        BuyTroopCostLabel.Text = UIHelper.FormatNumber(cost);
        ConfirmBuyTroopButton.IsEnabled = units > 0;
    }
    
    /// <summary>
    /// Shows the current wall and its bonus, then the next tier's name and price. The price is
    /// green and the button enabled only when gold covers it.
    /// </summary>
    private void UpdateWallUI()
    {
        var myProfile = (_myFaction == Faction.Player1) ? _currentGame.Player1 : _currentGame.Player2;
        int playerGold = myProfile?.Gold ?? 0;
        WallType currentWall = myProfile?.WallType ?? WallType.Wooden;

        string currentName = "نامشخص";
        string currentBonus = "";

        if (GameDataRegistry.Walls.TryGetValue(currentWall, out var currentInfo))
        {
            currentName = currentInfo.Name;
            currentBonus = $" (+{UIHelper.FormatNumber(currentInfo.SupportLevel)} نیرو)";
        }
        CurrentWallStatusLabel.Text = $"سطح فعلی: {currentName}{currentBonus}";

        // Golden is the top tier, so no upgrade is offered.
        if (currentWall == WallType.Golden)
        {
            NextWallCostLabel.Text = "استحکامات در بالاترین سطح قرار دارد.";
            NextWallCostLabel.TextColor = Colors.LightGreen;
            UpgradeWallButton.IsEnabled = false;
            UpgradeWallButton.Text = "تکمیل شده";
        }
        else
        {
            WallType nextWall;
            int upgradeCost;

            switch (currentWall)
            {
                // Each tier names the next and its price. At Brick with 12000 gold, the 13000
                // upgrade to Concrete shows red and the button is disabled.
                case WallType.Wooden: (nextWall, upgradeCost) = (WallType.Brick, 10000); break;
                case WallType.Brick: (nextWall, upgradeCost) = (WallType.Concrete, 13000); break;
                case WallType.Concrete: (nextWall, upgradeCost) = (WallType.Steel, 20000); break;
                // This branch covers Steel and any other value not listed above.
                default: (nextWall, upgradeCost) = (WallType.Golden, 40000); break;
            }

            string nextName = GameDataRegistry.Walls.TryGetValue(nextWall, out var nextInfo) ? nextInfo.Name : "نامشخص";

            NextWallCostLabel.Text = $"هزینه ارتقا به {nextName}: {UIHelper.FormatNumber(upgradeCost)} طلا";
            NextWallCostLabel.TextColor = playerGold >= upgradeCost
                ? Color.FromArgb("#4caf50")
                : Color.FromArgb("#e74c3c");

            UpgradeWallButton.IsEnabled = playerGold >= upgradeCost;
            UpgradeWallButton.Text = $"ارتقا به {nextName}";
        }
    }
    
    /// <summary>
    /// Unions every non-empty province path on the thread pool. The result is the outline whose
    /// bounds size the map cache, and it is published before a redraw is queued.
    /// </summary>
    private void BuildWorldOutlineAsync()
    {
        _ = Task.Run(() =>
        {
            // Starting from an empty path makes the first union equal to the first province.
            var temp = new SKPath();
            foreach (var prov in _provinces)
                if (prov.Path != null && !prov.Path.IsEmpty)
                    temp = temp.Op(prov.Path, SKPathOp.Union);

            _worldContinentPath = temp;

            MainThread.BeginInvokeOnMainThread(() => _canvasView?.InvalidateSurface());
        });
    }
    
    /// <summary>
    /// Merges all of one faction's provinces into one path each time it is called, then strokes its
    /// outline.
    /// </summary>
    private void DrawPlayerTerritoryBorder(SKCanvas canvas, Faction faction, SKColor color)
    {
        SKPath? factionPath = null;
        foreach (var prov in _provinces.Where(pr => pr.Faction == faction && pr.Path != null && !pr.Path.IsEmpty))
        {
            // The first province is copied, not reused, so the Dispose on the next line never
            // frees a province's own path; later unions dispose only the previous merged result.
            var nextPath = factionPath == null ? new SKPath(prov.Path) : factionPath.Op(prov.Path, SKPathOp.Union);
            factionPath?.Dispose();
            factionPath = nextPath;
        }

        // Disposes the merged path when the method exits, including the empty early return.
        using var ownedFactionPath = factionPath;
        if (factionPath == null || factionPath.IsEmpty) return;
        
        using var borderPaint = new SKPaint
        {
            Color = color.WithAlpha(200),
            Style = SKPaintStyle.Stroke,
            StrokeWidth = 5f,
            StrokeJoin = SKStrokeJoin.Round,
            IsAntialias = true,
            PathEffect = SKPathEffect.CreateDiscrete(10f, 2.5f)
        };
        canvas.DrawPath(factionPath, borderPaint);
    }

    /// <summary>
    /// Strokes only provinces not owned by a player, since player land gets walls and a faction
    /// outline instead.
    /// </summary>
    private void DrawProvinceBorders(SKCanvas canvas)
    {
        foreach (var prov in _provinces)
        {
            if (prov.Path == null || prov.Path.IsEmpty || prov.Id == -1) continue;
            if (prov.Color.Alpha == 0) continue;
            if (prov.Faction == Faction.Player1 || prov.Faction == Faction.Player2)
                continue;

            canvas.Save();
            // Clipping to the province cuts off the outer half of the stroke, so edges shared by
            // two provinces do not draw at double width.
            canvas.ClipPath(prov.Path, SKClipOperation.Intersect);
            canvas.DrawPath(prov.Path, _provinceBorderPaint);
            canvas.Restore();
        }
    }
    
    /// <summary>
    /// The background and hero images are optional and skipped when their files are missing. An
    /// exception at any step skips what remains, including setting _texturesLoaded.
    /// </summary>
    private async Task LoadTexturesAsync()
    {
        try
        {
            string localRawPath = Path.Combine(GameConfig.LocalResourceBasePath, "Raw", "world-physical.png");
            if (File.Exists(localRawPath))
            {
                using var fs = File.OpenRead(localRawPath);
                if (fs != null)
                    _earthBackgroundBitmap = SKBitmap.Decode(fs);
            }
            using var fontStream = await FileSystem.OpenAppPackageFileAsync("Vazirmatn-Bold.ttf");
            _persianTypeface = SKTypeface.FromStream(fontStream);
            // Label and gain text both use the loaded Persian typeface.
            _labelFont.Typeface = _persianTypeface;
            _gainFont.Typeface = _persianTypeface;
            
            string heroPath = Path.Combine(GameConfig.LocalResourceBasePath, "heros", "cyrous_icon.png");
            if (File.Exists(heroPath))
            {
                using var hs = File.OpenRead(heroPath);
                if (hs != null)
                    _heroBitmap = SKBitmap.Decode(hs);
            }

            _texturesLoaded = true;
            // Marks the map cache stale so the next draw rebuilds it with the background bitmap.
            _isMapCacheDirty = true;

            MainThread.BeginInvokeOnMainThread(() => _canvasView?.InvalidateSurface());
        }
        catch (Exception)
        {
        }
    }
    
    /// <summary>
    /// Renders the static map at up to twice its size, with the longest side capped at 4000 pixels.
    /// Bounds of 1000×600 give 2000×1200; bounds of 3000×1500 would reach 6000, so the scale drops
    /// to about 1.33 and the texture is 4000×2000.
    /// </summary>
    private void UpdateMapCache()
    {
        if (_worldContinentPath == null || _worldContinentPath.IsEmpty)
            return;
        
        var bounds = _worldContinentPath.Bounds;
        float maxTextureSize = 4000f;
        float longestSide = Math.Max(bounds.Width, bounds.Height);
        
        float imageScale = 2.0f; 
        if (longestSide * imageScale > maxTextureSize) 
        {
            imageScale = maxTextureSize / longestSide;
        }

        int texWidth = (int)Math.Ceiling(bounds.Width * imageScale);
        int texHeight = (int)Math.Ceiling(bounds.Height * imageScale);
        
        // An empty or degenerate outline gives a zero size, and no surface can be created for it.
        if (texWidth <= 0 || texHeight <= 0) return;

        using var surface = SKSurface.Create(new SKImageInfo(texWidth, texHeight, SKColorType.Rgba8888, SKAlphaType.Premul));
        if (surface == null) return;
        
        var canvas = surface.Canvas;
        canvas.Clear(SKColors.Transparent); 
        // With scale then translate, the outline's top-left corner lands at the texture origin.
        canvas.Scale(imageScale);
        canvas.Translate(-bounds.Left, -bounds.Top);

        if (_earthBackgroundBitmap != null)
            canvas.DrawBitmap(_earthBackgroundBitmap, bounds);

        canvas.DrawPath(_worldContinentPath, _continentOuterBorderPaint);

        foreach (var prov in _provinces)
        {
            if (prov.Path == null || prov.Path.IsEmpty) continue;
            // Skips Id -1, transparent provinces and negative faction values.
            if (prov.Id == -1 || prov.Color.Alpha == 0 || (int)prov.Faction < 0)
                continue;

            SKShader shader = GetProvinceBiomeShader(prov);

            if (shader != null)
            {
                _tintFillPaint.Shader = shader;
                _tintFillPaint.Color = SKColors.White; 
                canvas.DrawPath(prov.Path, _tintFillPaint);
                // The shader is cleared so the tint pass below paints a flat colour.
                _tintFillPaint.Shader = null;
            }

            // A partly transparent tint in the province colour lets the biome texture show
            // through.
            byte overlayAlpha = 140; 

            _tintFillPaint.Color = new SKColor(prov.Color.Red, prov.Color.Green, prov.Color.Blue, overlayAlpha);
            canvas.DrawPath(prov.Path, _tintFillPaint);
        }

        // Layer order is fills, neutral borders, continent shadow and border, then walls, so walls
        // end up on top.
        DrawProvinceBorders(canvas);

        canvas.DrawPath(_worldContinentPath, _continentShadowPaint);
        canvas.DrawPath(_worldContinentPath, _continentBorderPaint);
        DrawAllProvinceWalls(canvas);
        var snapshot = surface.Snapshot();
        
        _cachedMapImage?.Dispose();
        _cachedMapImage = snapshot;
        // Cleared here so draws keep using this image until something marks it dirty again.
        _isMapCacheDirty = false;
    }

    /// <summary>
    /// Returns null when no shaders are loaded; UpdateMapCache then skips the textured fill and
    /// draws only the tint.
    /// </summary>
    private SKShader GetProvinceBiomeShader(Province province)
    {
        if (!_biomeShaders.Any()) return null;

        if (province.Faction == Faction.Neutral)
        {
            return GetShader("stylizedgrass");
        }
        
        if (province.Faction == Faction.Player1 || province.Faction == Faction.Player2)
        {
            // Player provinces alternate textures by id: 7 % 3 is 1, so forestfloor. A negative id
            // gives a negative remainder and falls through to sand.
            int mix = province.Id % 3;
            return mix switch
            {
                0 => GetShader("ancientstone"),
                1 => GetShader("forestfloor"),
                _ => GetShader("sand")
            };
        }

        return GetShader("sand");
    }

    private SKShader GetShader(string textureName)
    {
        // Null for a name that is not registered, so a missing texture leaves that province
        // untextured.
        return _biomeShaders.TryGetValue(textureName, out var shader) ? shader : null;
    }
}
