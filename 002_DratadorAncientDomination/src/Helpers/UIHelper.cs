/*
 * Static helpers for the game UI. The plain helpers shorten names, pick troop glyphs and set
 * avatar images. The rest paint the SkiaSharp map: a color per province by faction, and a name
 * watermark or a stacked block of star, hero disk, troop badge and name. DrawProvinceStackedInfo
 * lays out that stack and calls DrawStar, DrawHero, DrawTroopBadgeCompact (which formats counts
 * with FormatNumber) and DrawTextWithHalo. Every drawing method reuses the static paints and fonts
 * declared at the bottom and changes their typeface, size, color or stroke width on each call.
 * Each method therefore sets those properties itself before drawing.
 */
using Dratador.AncientDomination.Common;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dratador.AncientDomination.Helpers
{
    public static class UIHelper
    {
        /// <summary>
        /// Blank or null names become "---", and names up to maxLen pass through unchanged. Longer
        /// names keep their first maxLen characters plus an ellipsis, so "Constantinople" with the
        /// default 10 becomes "Constantin…".
        /// </summary>
        public static string TruncateName(string name, int maxLen = 10)
        {
            if (string.IsNullOrWhiteSpace(name)) return "---";
            if (name.Length <= maxLen) return name;

            return name.Substring(0, maxLen) + "…";
        }

        public static string GetTroopIcon(string troopId)
        {
            // A null or empty id gets the same glyph as the final default, so the method never
            // returns null.
            if (string.IsNullOrEmpty(troopId)) return "\ue946";

            // An icon registered for the troop id takes priority over the keyword guesses below,
            // but only when the registry is loaded and the icon is non-empty.
            if (GameDataRegistry.Troops != null &&
                GameDataRegistry.Troops.TryGetValue(troopId, out var info) &&
                !string.IsNullOrEmpty(info.Icon))
            {
                return info.Icon;
            }

            // The keyword checks run in this order and the first match wins. "horse_archer"
            // therefore gets the horse glyph, not the bow, and reordering the lines changes which
            // glyph such ids receive.
            var lowerId = troopId.ToLowerInvariant();
            if (lowerId.Contains("sword")) return "\ue946"; // sword
            if (lowerId.Contains("spear") || lowerId.Contains("pike") || lowerId.Contains("halberd")) return "\ue9ec"; // spear2
            if (lowerId.Contains("horse") || lowerId.Contains("cavalry") || lowerId.Contains("scout") || lowerId.Contains("knight")) return "\uea06"; // horse2
            if (lowerId.Contains("archer") || lowerId.Contains("bow")) return "\ue90d";            // bow
            if (lowerId.Contains("ram") || lowerId.Contains("siege")) return "\ue979";             // cup2
            if (lowerId.Contains("catapult")) return "\ue979";                                     // cup2
            if (lowerId.Contains("axe")) return "\ue917";                                          // knife

            return "\ue946"; // Default sword
        }

        /// <summary>
        /// Does nothing when the control is null or the source is blank, so the image's existing
        /// Source stays in place.
        /// </summary>
        public static void SetAvatarIfValid(Microsoft.Maui.Controls.Image imageControl, string imageSource)
        {
            if (imageControl == null || string.IsNullOrWhiteSpace(imageSource))
            {
                return;
            }

            imageControl.Source = Microsoft.Maui.Controls.ImageSource.FromFile(imageSource);
        }

        /// <summary>
        /// The color depends on whether the province is neutral, owned by myFaction or owned by
        /// anyone else. provinceId picks one shade from a small palette by modulo, so neighbouring
        /// ids usually differ in tone while keeping the same hue family.
        /// </summary>
        public static SKColor GetProvinceColorByFaction(Faction myFaction, Faction provinceFaction, int provinceId)
        {
            if (provinceFaction == Faction.Neutral)
            {
                // Neutral provinces get a warm grey at alpha 85. For example, id 7 gives 7 % 6 =
                // 1, tone 80, and the color (120, 110, 90, 85). The largest tone is 90 and the
                // largest offset is 40, so each channel stays within a byte.
                byte[] tones = new byte[] { 75, 80, 70, 85, 65, 90 };
                int tIdx = provinceId % tones.Length;
                byte baseTone = tones[tIdx];
                return new SKColor((byte)(baseTone + 40), (byte)(baseTone + 30), (byte)(baseTone + 10), 85);
            }
            else if (provinceFaction == myFaction)
            {
                // Each entry packs RGB as 0xRRGGBB and is split by shifts below. For example,
                // 0x1A5276 becomes (26, 82, 118), drawn at alpha 105.
                int[] myHexes = new int[]
                {
                    0x1A5276, 0x1F618D, 0x154360, 0x1A6B9A, 0x217AB0, 0x125A85, 0x0E4D7A, 0x1E5F8E, 0x2471A3
                };
                int hIdx = provinceId % myHexes.Length;
                int hex = myHexes[hIdx];
                return new SKColor((byte)((hex >> 16) & 0xFF), (byte)((hex >> 8) & 0xFF), (byte)(hex & 0xFF), 105);
            }
            else
            {
                // Every province that is not neutral and not myFaction's uses this red palette,
                // with the same modulo pick and alpha 105 as the player's blues.
                int[] enemyHexes = new int[]
                {
                    0x922B21, 0xA93226, 0x7B241C, 0xB03A2E, 0x96281B, 0xAB2727, 0x8E2020, 0xBD3027, 0x7F1F1F
                };
                int hIdx = provinceId % enemyHexes.Length;
                int hex = enemyHexes[hIdx];
                return new SKColor((byte)((hex >> 16) & 0xFF), (byte)((hex >> 8) & 0xFF), (byte)(hex & 0xFF), 105);
            }
        }

        /// <summary>
        /// Draws an optional capital star 28 px above the centroid and the province name, centred
        /// horizontally on the centroid and just below it. The name is shrunk to fit about 78% of
        /// the province width.
        /// </summary>
        public static void DrawProvinceWatermark(SKCanvas canvas, Province province, Faction myFaction, SKFont fontFa, SKFont fontEn, SKFont fontCapital, bool showFarsi = false)
        {
            var bounds = province.Path.Bounds;
            float width = bounds.Width;
            float height = bounds.Height;
            float cx = province.CentroidX;
            float cy = province.CentroidY;

            // 1. Capital Star
            if (province.IsCapital)
            {
                // The star scales with the smaller side of the bounds but stays between 8 and 18
                // px. For example, a 60 px tall province gives 7.2, which is raised to 8.
                float starR = Math.Min(width, height) * 0.12f;
                starR = Math.Clamp(starR, 8f, 18f);
                float starCy = cy - 28f;
                var starColor = province.Faction == myFaction ? new SKColor(30, 120, 255, 255) : new SKColor(220, 50, 50, 255);
                DrawStar(canvas, cx, starCy, starR, starColor);
            }

            // 2. Province Name Watermark
            var font = showFarsi ? fontFa : fontEn;
            string text = showFarsi ? province.NameFa : province.NameEn;

            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            // The shared font is reused, so the typeface and size must be set on every call.
            // Otherwise they carry over from the previous drawing call.
            _sharedTextFont.Typeface = font.Typeface;

            // Solid white
            _sharedTextPaint.Color = new SKColor(255, 255, 255, 255);

            // Target max width
            float maxWidthTarget = width * 0.78f;
            // Farsi text gets a larger size range (8–13) than English (7–11).
            float minSize = showFarsi ? 8f : 7f;
            float maxSize = showFarsi ? 13f : 11f;

            _sharedTextFont.Size = maxSize;
            float textWidth = _sharedTextFont.MeasureText(text, _sharedTextPaint);
            if (textWidth > maxWidthTarget)
            {
                // The size shrinks in proportion to the overflow. For example, width 100 gives a
                // 78 px target, and English text measuring 100 px at size 11 shrinks to 8.58. The
                // shrunk size never goes below minSize, so very long names can still exceed the
                // target.
                float optimSize = _sharedTextFont.Size * (maxWidthTarget / textWidth);
                _sharedTextFont.Size = Math.Max(optimSize, minSize);
            }

            // The name line sits 18 px below the centroid, or 13 px for provinces under 70 px
            // tall.
            float symY = cy + 18f;
            if (height < 70f) symY = cy + 13f;

            var txtMetrics = _sharedTextFont.Metrics;
            // Skia's Ascent is negative, so this offset equals -(Ascent + Descent) / 2, which puts
            // the middle of the glyph box on symY. For example, Ascent -10 and Descent 3 give 6.5
            // - 3 = 3.5.
            float baselineOffset = (txtMetrics.Descent - txtMetrics.Ascent) / 2f - txtMetrics.Descent;
            float textY = symY + baselineOffset;

            DrawTextWithHalo(canvas, text, cx, textY, _sharedTextFont, _sharedTextPaint);
        }

        /// <summary>
        /// Draws the text three times at one anchor: a blurred black shadow offset by 1 px, a black
        /// stroked outline, then the fill on top. The shadow and outline fonts copy the caller's
        /// typeface and size so all three layers line up.
        /// </summary>
        private static void DrawTextWithHalo(SKCanvas canvas, string text, float x, float y, SKFont font, SKPaint fillPaint)
        {
            // 0. Soft drop shadow
            _sharedHaloShadowFont.Typeface = font.Typeface;
            _sharedHaloShadowFont.Size = font.Size;
            canvas.DrawText(text, x + 1f, y + 1f, SKTextAlign.Center, _sharedHaloShadowFont, _sharedHaloShadow);

            // 1. Outer stroke (outline halo)
            _sharedHaloOutlineFont.Typeface = font.Typeface;
            _sharedHaloOutlineFont.Size = font.Size;
            // The outline width is 18% of the font size, kept between 1.4 and 2.4. Size 10 gives
            // 1.8.
            _sharedHaloOutline.StrokeWidth = Math.Clamp(font.Size * 0.18f, 1.4f, 2.4f);
            canvas.DrawText(text, x, y, SKTextAlign.Center, _sharedHaloOutlineFont, _sharedHaloOutline);

            // 2. Fill (sharp white text)
            fillPaint.Color = new SKColor(255, 255, 255, 255);
            // The caller's fill paint was forced to opaque white just above, so any color it
            // carried in is replaced.
            canvas.DrawText(text, x, y, SKTextAlign.Center, font, fillPaint);
        }

        /// <summary>
        /// Builds a five-pointed star from 10 vertices that alternate between the outer radius and
        /// 40% of it. It then paints the path three times: a blurred white glow stroke, the
        /// caller's fill color, and a thin black outline.
        /// </summary>
        private static void DrawStar(SKCanvas canvas, float cx, float cy, float radius, SKColor fillColor)
        {
            using var path = new SKPath();
            float innerR = radius * 0.4f;
            for (int i = 0; i < 10; i++)
            {
                float r = (i % 2 == 0) ? radius : innerR;
                // Vertices are 36° apart starting at -90°, so vertex 0 points straight up because
                // screen y grows downward.
                float angle = (float)(Math.PI / 5 * i) - (float)(Math.PI / 2);
                float x = cx + r * (float)Math.Cos(angle);
                float y = cy + r * (float)Math.Sin(angle);
                if (i == 0) path.MoveTo(x, y);
                else path.LineTo(x, y);
            }
            path.Close();

            canvas.DrawPath(path, _sharedStarGlowPaint);

            _sharedStarFillPaint.Color = fillColor;
            canvas.DrawPath(path, _sharedStarFillPaint);
            canvas.DrawPath(path, _sharedStarStrokePaint);
        }

        /// <summary>
        /// Draws a rounded pill centred on (cx, cy) showing the formatted troop count, in blue
        /// tones for the player and red for others. It returns the pill rectangle so callers can
        /// keep later text from overlapping it.
        /// </summary>
        public static SKRect DrawTroopBadgeCompact(SKCanvas canvas, int troopCount, float cx, float cy, SKFont baseFont, bool isMine, float targetHeight = 21f)
        {
            string formatted = FormatNumber(troopCount);
            if (string.IsNullOrWhiteSpace(formatted))
            {
                return SKRect.Empty;
            }

            _sharedTextFont.Typeface = baseFont.Typeface;
            _sharedTextPaint.Color = SKColors.White;

            // With the default height 21 the font starts at 13.65. A 4-character text such as
            // "1.5k" drops to 12.29, and a 5-character one such as "12.3k" also takes the 0.85
            // factor and drops to 10.44. The result is then clamped to 6–15.
            float fontSize = targetHeight * 0.65f;
            if (formatted.Length >= 4)
            {
                fontSize *= 0.9f;
            }

            if (formatted.Length >= 5)
            {
                fontSize *= 0.85f;
            }

            _sharedTextFont.Size = Math.Clamp(fontSize, 6f, 15f);

            float textWidth = _sharedTextFont.MeasureText(formatted, _sharedTextPaint);
            float horizontalPad = targetHeight * 0.2f;

            float badgeW = textWidth + (horizontalPad * 2f);
            // The pill is the text width plus 20% of the height of padding on each side. It is
            // clamped between 1.1 and 2.8 times the height, which is 23.1 to 58.8 px at height 21,
            // so short counts still form a pill and long ones cannot stretch it further.
            badgeW = Math.Clamp(badgeW, targetHeight * 1.1f, targetHeight * 2.8f);
            float badgeH = targetHeight;

            var badgeRect = new SKRect(cx - (badgeW / 2f), cy - (badgeH / 2f), cx + (badgeW / 2f), cy + (badgeH / 2f));
            float radius = badgeH * 0.42f;

            var bgColor = isMine ? new SKColor(10, 40, 70, 235) : new SKColor(70, 25, 20, 235);
            var borderColor = isMine ? new SKColor(120, 190, 255, 255) : new SKColor(255, 135, 105, 255);

            // The blurred shadow is the same rounded rectangle nudged right and down, drawn first
            // so the background covers all but its edge.
            var shadowRect = badgeRect;
            shadowRect.Offset(0.5f, 0.8f);
            canvas.DrawRoundRect(shadowRect, radius, radius, _sharedShadowPaint);

            _sharedBgPaint.Color = bgColor;
            canvas.DrawRoundRect(badgeRect, radius, radius, _sharedBgPaint);

            // A translucent white band over the top 45% of the pill, inset from the sides, is
            // drawn before the border so the border stays crisp over it.
            var topHighlight = new SKRect(badgeRect.Left + 1.5f, badgeRect.Top + 1f, badgeRect.Right - 1.5f, badgeRect.Top + badgeH * 0.45f);
            canvas.DrawRoundRect(topHighlight, radius * 0.8f, radius * 0.8f, _sharedHighlightPaint);

            _sharedBorderPaint.StrokeWidth = Math.Clamp(targetHeight * 0.05f, 0.5f, 1.2f);
            _sharedBorderPaint.Color = borderColor;
            canvas.DrawRoundRect(badgeRect, radius, radius, _sharedBorderPaint);

            var txtMetrics = _sharedTextFont.Metrics;
            float baselineOffset = (txtMetrics.Descent - txtMetrics.Ascent) / 2f - txtMetrics.Descent;
            float textY = cy + baselineOffset - 0.5f;

            // A black stroked copy of the digits at the same size is drawn under the white fill to
            // keep them readable on either background.
            _sharedTextOutlineFont.Typeface = baseFont.Typeface;
            _sharedTextOutlineFont.Size = _sharedTextFont.Size;
            _sharedTextOutlinePaint.StrokeWidth = 1.5f;
            canvas.DrawText(formatted, cx, textY, SKTextAlign.Center, _sharedTextOutlineFont, _sharedTextOutlinePaint);

            canvas.DrawText(formatted, cx, textY, SKTextAlign.Center, _sharedTextFont, _sharedTextPaint);

            return badgeRect;
        }

        /// <summary>
        /// Paints a hero marker: an offset blurred shadow, a disk in playerColor at alpha 220, and
        /// a gold ring 15% of the radius wide. Inside it draws either the bitmap or, when there is
        /// no bitmap, the icon text.
        /// </summary>
        public static void DrawHero(SKCanvas canvas, float cx, float cy, float radius, SKBitmap heroBitmap, string heroIcon, SKColor playerColor)
        {
            canvas.DrawCircle(cx + 1f, cy + 1.5f, radius, _sharedHeroShadowPaint);

            _sharedHeroBgPaint.Color = playerColor.WithAlpha(220);
            canvas.DrawCircle(cx, cy, radius, _sharedHeroBgPaint);

            _sharedHeroBorderPaint.StrokeWidth = radius * 0.15f;
            canvas.DrawCircle(cx, cy, radius, _sharedHeroBorderPaint);

            if (heroBitmap != null)
            {
                // The bitmap is stretched into a square 1.7 radii wide centred on the disk, so it
                // sits inside the ring.
                float bmpRadius = radius * 0.85f;
                var rect = new SKRect(cx - bmpRadius, cy - bmpRadius, cx + bmpRadius, cy + bmpRadius);
                canvas.DrawBitmap(heroBitmap, rect);
            }
            else if (!string.IsNullOrEmpty(heroIcon))
            {
                // Only the first code point of the icon picks the typeface, which lets glyphs
                // missing from the default font still render. When no installed font covers that
                // code point, SKTypeface.Default is used.
                int unicodeChar = char.ConvertToUtf32(heroIcon, 0);
                var typeface = SKFontManager.Default.MatchCharacter(unicodeChar) ?? SKTypeface.Default;

                _sharedHeroTextFont.Typeface = typeface;
                _sharedHeroTextFont.Size = radius * 1.35f;

                var metrics = _sharedHeroTextFont.Metrics;
                float baseY = (metrics.Descent - metrics.Ascent) / 2f - metrics.Descent;
                canvas.DrawText(heroIcon, cx, cy + baseY, SKTextAlign.Center, _sharedHeroTextFont, _sharedHeroTextPaint);
            }
        }

        /// <summary>
        /// Draws the capital star, hero avatar, troop badge and province name stacked inside the province bounds.
        /// </summary>
        public static void DrawProvinceStackedInfo(SKCanvas canvas, Province province, Faction myFaction, SKFont baseFont, bool isMine, bool showFarsi = false, SKBitmap heroBitmap = null, string heroIcon = null, List<SKRect> drawnTextRects = null)
        {
            // A province without a usable path has no bounds to lay out in, so nothing is drawn.
            if (province.Path == null || province.Path.IsEmpty)
            {
                return;
            }

            var bounds = province.Path.Bounds;
            float width = bounds.Width;
            float height = bounds.Height;
            float pathCx = province.CentroidX;
            float pathCy = province.CentroidY;

            // Ensure safe centroid inside province shape
            float cx = pathCx;
            float cy = pathCy;
            // A centroid can fall outside a concave or ring-shaped outline. In that case the stack
            // is centred on the middle of the bounding box instead.
            if (!province.Path.Contains(cx, cy))
            {
                cx = bounds.MidX;
                cy = bounds.MidY;
            }

            string name = showFarsi ? province.NameFa : province.NameEn;
            // A blank name becomes "", which makes hasName false below.
            if (string.IsNullOrWhiteSpace(name)) name = "";

            bool hasCapital = province.IsCapital;
            bool hasHero = heroBitmap != null || !string.IsNullOrEmpty(heroIcon);
            bool hasName = !string.IsNullOrWhiteSpace(name);

            float starR = Math.Min(width, height) * 0.11f;
            starR = Math.Clamp(starR, 7f, 15f);
            float heroR = starR * 1.1f;
            float badgeH = 21f;
            float nameFsDesired = showFarsi ? 12f : 10.5f;

            // Size tiers. Below 30 px on either side only a 12 px badge and, for capitals, a 5 px
            // star remain. Below 55 px on either side everything is shrunk to a smaller fixed set
            // of sizes. Larger provinces keep the sizes computed above.
            if (width < 30f || height < 30f)
            {
                hasName = false;
                hasHero = false;
                badgeH = 12f;
                starR = hasCapital ? 5f : 0f;
            }
            else if (height < 55f || width < 55f)
            {
                starR = Math.Clamp(starR, 5f, 8f);
                heroR = starR * 1.1f;
                badgeH = 16f;
                nameFsDesired = showFarsi ? 9f : 8f;
            }

            float starGap = 4f;
            float heroGap = 5f;
            float badgeGap = 6f;

            float starBlockH = hasCapital ? (starR * 2f) : 0f;
            float heroBlockH = hasHero ? (heroR * 2f) : 0f;
            float badgeBlockH = badgeH;
            float nameBlockH = hasName ? (nameFsDesired + 5f) : 0f;

            // The gap after the star is starGap when a hero follows and heroGap when the badge
            // follows directly. This matches how currentY advances in the drawing steps below, so
            // the measured height and the drawn height agree.
            float totalH = starBlockH + heroBlockH + badgeBlockH + nameBlockH +
                           ((hasCapital && hasHero) ? starGap : (hasCapital && !hasHero ? heroGap : 0f)) +
                           (hasHero ? heroGap : 0f) +
                           (hasName ? badgeGap : 0f);

            float availableH = height * 0.85f;

            // When the stack is taller than 85% of the province, every size and gap is scaled down
            // together. For example, a 100 × 60 capital with an English name and no hero measures
            // 14 + 21 + 15.5 + 5 + 6 = 61.5 against 51 available, so the scale is about 0.83.
            if (totalH > availableH && totalH > 0f)
            {
                float scale = availableH / totalH;
                // Scaling never goes below 20%, so in very short provinces the stack can still be
                // taller than the available space.
                scale = Math.Clamp(scale, 0.20f, 1.0f);

                starR *= scale;
                heroR *= scale;
                badgeH *= scale;
                nameFsDesired *= scale;
                starGap *= scale;
                heroGap *= scale;
                badgeGap *= scale;

                starBlockH = hasCapital ? (starR * 2f) : 0f;
                heroBlockH = hasHero ? (heroR * 2f) : 0f;
                badgeBlockH = badgeH;
                nameBlockH = hasName ? (nameFsDesired + 5f * scale) : 0f;

                totalH = starBlockH + heroBlockH + badgeBlockH + nameBlockH +
                         ((hasCapital && hasHero) ? starGap : (hasCapital && !hasHero ? heroGap : 0f)) +
                         (hasHero ? heroGap : 0f) +
                         (hasName ? badgeGap : 0f);
            }

            // The stack starts centred on cy and is then kept at least 1 px inside the top and
            // bottom of the bounds.
            float startY = cy - (totalH / 2f);
            float minY = bounds.Top + 1f;
            // Math.Max keeps the clamp range valid when the stack is taller than the province.
            // Math.Clamp throws when min exceeds max, so without it startY would fail instead of
            // pinning to the top.
            float maxY = Math.Max(minY, bounds.Bottom - totalH - 1f);
            startY = Math.Clamp(startY, minY, maxY);

            canvas.Save();

            float currentY = startY;

            // 1. Draw Capital Star
            if (hasCapital)
            {
                float starCy = currentY + starR;
                var starColor = province.Faction == myFaction ? new SKColor(30, 120, 255, 255) : new SKColor(220, 50, 50, 255);
                DrawStar(canvas, cx, starCy, starR, starColor);
                // The hasCapital test is always true inside this block, so this reduces to starGap
                // with a hero and heroGap without one.
                currentY += (starR * 2f) + ((hasCapital && hasHero) ? starGap : heroGap);
            }

            // 2. Draw Hero Avatar
            if (hasHero)
            {
                float heroCy = currentY + heroR;
                var playerColor = province.Faction == myFaction ? new SKColor(30, 120, 255) : new SKColor(220, 50, 50);
                DrawHero(canvas, cx, heroCy, heroR, heroBitmap, heroIcon, playerColor);
                currentY += (heroR * 2f) + heroGap;
            }

            // 3. Draw Troop Badge
            var badgeCy = currentY + (badgeH / 2f);
            // The badge is always drawn, even in the smallest tier, because it carries the troop
            // count.
            var badgeRect = DrawTroopBadgeCompact(canvas, province.TotalTroops, cx, badgeCy, baseFont, isMine, badgeH);
            // Recording the badge rectangle lets the name below, and later calls sharing the same
            // list, avoid overlapping it.
            if (drawnTextRects != null && !badgeRect.IsEmpty)
            {
                drawnTextRects.Add(badgeRect);
            }

            currentY += badgeH + badgeGap;

            // 4. Draw Province Name Watermark
            if (hasName)
            {
                _sharedTextFont.Typeface = baseFont.Typeface;
                _sharedTextFont.Size = nameFsDesired;

                // The name may use the province width less 4 px. If fitting it would need a font
                // smaller than 10, the name is skipped rather than drawn unreadably small. For
                // example, text measuring 120 px at size 12 in a 64 px wide province would need
                // 6.4, so it is skipped. This also means the 8–9 px small-tier names show only
                // when they already fit.
                float maxTextW = width - 4f;
                float textW = _sharedTextFont.MeasureText(name, _sharedTextPaint);

                bool isSkip = false;
                if (textW > maxTextW && textW > 0f)
                {
                    float s = _sharedTextFont.Size * (maxTextW / textW);
                    if (s < 10f)
                    {
                        isSkip = true;
                    }
                    else
                    {
                        _sharedTextFont.Size = s;
                        textW = _sharedTextFont.MeasureText(name, _sharedTextPaint);
                    }
                }

                if (!isSkip)
                {
                    var txtMetrics = _sharedTextFont.Metrics;
                    float baselineOffset = (txtMetrics.Descent - txtMetrics.Ascent) / 2f - txtMetrics.Descent;
                    float nameCy = currentY + (nameBlockH / 2f);
                    float textY = nameCy + baselineOffset;

                    // The hit box spans the measured glyph extent from ascent to descent around
                    // the baseline, padded by 2 px on every side. It is used for overlap tests and
                    // then stored.
                    var textRect = new SKRect(cx - (textW / 2f) - 2f, textY + txtMetrics.Ascent - 2f, cx + (textW / 2f) + 2f, textY + txtMetrics.Descent + 2f);

                    // The name is dropped when its centre line falls outside the province outline,
                    // which can happen with irregular shapes even after clamping to the bounds.
                    if (!province.Path.Contains(cx, nameCy))
                    {
                        isSkip = true;
                    }

                    // Names are never drawn over any rectangle already in the list, such as this
                    // province's badge or text recorded by earlier calls. The first name drawn
                    // therefore wins.
                    bool isOverlap = false;
                    if (!isSkip && drawnTextRects != null)
                    {
                        foreach (var existing in drawnTextRects)
                        {
                            if (existing.IntersectsWith(textRect))
                            {
                                isOverlap = true;
                                break;
                            }
                        }
                    }

                    if (!isSkip && !isOverlap)
                    {
                        DrawTextWithHalo(canvas, name, cx, textY, _sharedTextFont, _sharedTextPaint);
                        if (drawnTextRects != null)
                        {
                            drawnTextRects.Add(textRect);
                        }
                    }
                }
            }

            canvas.Restore();
        }

        /// <summary>
        /// Counts of 1000 and above are shown in thousands with at most one decimal and a "k"
        /// suffix, using the invariant culture so the separator is always a dot. For example, 1000
        /// gives "1k", 1500 gives "1.5k" and 999 gives "999".
        /// </summary>
        public static string FormatNumber(int troops)
        {
            if (troops >= 1000)
            {
                double k = troops / 1000.0;
                return k.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + "k";
            }

            return troops.ToString();
        }
        #region Static Shared Resources

        // Text Caching
        private static readonly SKPaint _sharedTextPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill, Color = SKColors.White };
        /// <summary>
        /// Every drawing method above changes the shared text font's typeface and size, and the
        /// shared text paint's color, before using them. Only Embolden is fixed here.
        /// </summary>
        private static readonly SKFont _sharedTextFont = new SKFont { Embolden = true };

        // Badge Caching
        private static readonly SKPaint _sharedShadowPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill, Color = new SKColor(0, 0, 0, 120), MaskFilter = SKMaskFilter.CreateBlur(SKBlurStyle.Normal, 1.6f) };
        private static readonly SKPaint _sharedBgPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill };
        private static readonly SKPaint _sharedHighlightPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill, Color = new SKColor(255, 255, 255, 35) };
        private static readonly SKPaint _sharedBorderPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Stroke };
        private static readonly SKPaint _sharedTextOutlinePaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Stroke, StrokeWidth = 2.0f, Color = new SKColor(0, 0, 0, 220) };
        private static readonly SKFont _sharedTextOutlineFont = new SKFont { Embolden = true };

        // Star Caching
        private static readonly SKPaint _sharedStarGlowPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Stroke, StrokeWidth = 4f, Color = new SKColor(255, 255, 255, 200), MaskFilter = SKMaskFilter.CreateBlur(SKBlurStyle.Normal, 2f) };
        private static readonly SKPaint _sharedStarFillPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill };
        private static readonly SKPaint _sharedStarStrokePaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Stroke, StrokeWidth = 1.5f, StrokeJoin = SKStrokeJoin.Round, Color = new SKColor(0, 0, 0, 255) };

        // Hero Caching
        private static readonly SKPaint _sharedHeroShadowPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill, Color = new SKColor(0, 0, 0, 100), MaskFilter = SKMaskFilter.CreateBlur(SKBlurStyle.Normal, 2f) };
        private static readonly SKPaint _sharedHeroBgPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill };
        private static readonly SKPaint _sharedHeroBorderPaint = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Stroke, Color = new SKColor(255, 215, 0, 200) };
        private static readonly SKPaint _sharedHeroTextPaint = new SKPaint { IsAntialias = true, Color = SKColors.White };
        private static readonly SKFont _sharedHeroTextFont = new SKFont();

        // Halo Caching
        private static readonly SKPaint _sharedHaloShadow = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill, Color = new SKColor(0, 0, 0, 120), MaskFilter = SKMaskFilter.CreateBlur(SKBlurStyle.Normal, 1.5f) };
        private static readonly SKFont _sharedHaloShadowFont = new SKFont { Embolden = true };
        private static readonly SKPaint _sharedHaloOutline = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Stroke, StrokeJoin = SKStrokeJoin.Round, Color = new SKColor(0, 0, 0, 240) };
        private static readonly SKFont _sharedHaloOutlineFont = new SKFont { Embolden = true };

        #endregion
    }
}
