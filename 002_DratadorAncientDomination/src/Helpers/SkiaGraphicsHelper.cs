/*
 * Draws the game canvas with SkiaSharp: an animated ocean background, curved command arrows,
 * layered province walls, and the border region shared by two provinces. All paint state is static
 * and shared by every caller. DrawOcean keeps one gradient paint, rebuilt only when the height
 * changes, and recolors two shared paints as it draws. Wall paints are built lazily per WallType
 * by GetCachedWallPaints from GetWallStyle and live until ClearWallCache disposes them. DrawArrow
 * creates and disposes its own paints on each call. GetSharedBorder runs a bounds test, then an
 * area intersection, then a widened-outline intersection.
 */
using System;
using System.Collections.Generic;
using Dratador.AncientDomination.Common;
using SkiaSharp;

namespace Dratador.AncientDomination.Helpers
{
    /// <summary>
    /// GPU-accelerated graphics helper using SkiaSharp.
    /// Provides hardware-accelerated rendering for the game canvas.
    /// </summary>
    public static class SkiaGraphicsHelper
    {
        /// <summary>
        /// Stroke width used by the Wooden style and by the default style; the other wall types set
        /// their own widths.
        /// </summary>
        private const float WallBaseWidth = 2.5f;

        // Cached paints
        private static SKPaint _oceanGradientPaint;
        /// <summary>
        /// Shared by all wave layers; DrawOcean overwrites Color before every layer is drawn, so
        /// the color set here is never what appears on screen.
        /// </summary>
        private static readonly SKPaint _wavePaint = new SKPaint
        {
            Color = new SKColor(255, 255, 255, 12),
            Style = SKPaintStyle.Stroke,
            StrokeWidth = 2,
            IsAntialias = true
        };
        /// <summary>
        /// No color is set here; DrawOcean assigns one per sparkle before drawing it.
        /// </summary>
        private static readonly SKPaint _sparkPaint = new SKPaint
        {
            Style = SKPaintStyle.Fill,
            IsAntialias = true
        };
        
        /// <summary>
        /// Starts at -1 so the first DrawOcean call always sees a height mismatch, alongside the
        /// null check, and builds the gradient.
        /// </summary>
        private static float _lastOceanHeight = -1;
        private static readonly Random _oceanRandom = new Random(42);
        
        // Cache for wall paints by wall type
        private static readonly Dictionary<WallType, WallPaints> _wallPaintsCache = new Dictionary<WallType, WallPaints>();
        
        /// <summary>
        /// Bundle of the five stroke paints for one wall type, built from GetWallStyle and drawn in
        /// declaration order by DrawProvinceWall. Widths derive from the style's totalWidth; for
        /// Concrete (3) the shadow is 4, the base 3, the grout 0.6 and the highlight 0.9. The
        /// instances are owned by _wallPaintsCache and disposed only through ClearWallCache.
        /// </summary>
        private class WallPaints
        {
            public SKPaint ShadowPaint;
            public SKPaint BasePaint;
            public SKPaint GroutPaint;
            public SKPaint HighlightPaint;
            public SKPaint EdgePaint;
            
            public WallPaints(WallType wallType)
            {
                var style = GetWallStyle(wallType);
                
                // One unit wider than the base, so half a unit of shadow shows on each side of the
                // wall and through the gaps between dashed blocks.
                ShadowPaint = new SKPaint
                {
                    Color = style.shadowColor,
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = style.totalWidth + 1f,
                    StrokeCap = SKStrokeCap.Round,
                    StrokeJoin = SKStrokeJoin.Round,
                    IsAntialias = true
                };
                
                // Dashing uses only the first two entries of blockDash as on-length and gap, which
                // splits the stroke into blocks along the path.
                BasePaint = new SKPaint
                {
                    Color = style.baseColor,
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = style.totalWidth,
                    StrokeCap = SKStrokeCap.Butt,
                    StrokeJoin = SKStrokeJoin.Miter,
                    IsAntialias = true,
                    PathEffect = SKPathEffect.CreateDash(new float[] { style.blockDash[0], style.blockDash[1] }, 0)
                };
                
                // Same dash values and zero phase as the base in every style, so the narrow grout
                // line runs in step with the blocks.
                GroutPaint = new SKPaint
                {
                    Color = style.groutColor,
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = style.totalWidth * 0.2f,
                    StrokeCap = SKStrokeCap.Butt,
                    StrokeJoin = SKStrokeJoin.Miter,
                    IsAntialias = true,
                    PathEffect = SKPathEffect.CreateDash(new float[] { style.groutDash[0], style.groutDash[1] }, 0)
                };
                
                HighlightPaint = new SKPaint
                {
                    Color = style.highlightColor,
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = style.totalWidth * 0.3f,
                    StrokeCap = SKStrokeCap.Round,
                    StrokeJoin = SKStrokeJoin.Round,
                    IsAntialias = true
                };
                
                // Fixed color and width; this is the only layer that does not vary by wall type.
                EdgePaint = new SKPaint
                {
                    Color = new SKColor(0, 0, 0, 150),
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = 0.4f,
                    StrokeCap = SKStrokeCap.Round,
                    StrokeJoin = SKStrokeJoin.Round,
                    IsAntialias = true
                };
            }
        }
        
        /// <summary>
        /// Builds a WallType's paints on first request and returns the same instance afterward;
        /// callers must not dispose the returned paints themselves.
        /// </summary>
        private static WallPaints GetCachedWallPaints(WallType wallType)
        {
            if (!_wallPaintsCache.TryGetValue(wallType, out var paints))
            {
                paints = new WallPaints(wallType);
                _wallPaintsCache[wallType] = paints;
            }
            return paints;
        }
        
        /// <summary>
        /// Draw ocean background with wave animation
        /// </summary>
        public static void DrawOcean(SKCanvas canvas, float width, float height, float animationPhase)
        {
            // Rebuilds only when the height moves by more than one unit, because the gradient runs
            // from y=0 to y=height and ignores width. A change from 600 to 600.8 reuses the old
            // paint; 600 to 602 rebuilds it.
            if (_oceanGradientPaint == null || Math.Abs(_lastOceanHeight - height) > 1)
            {
                // Disposes the previous paint before it is replaced, so only one gradient paint is
                // held at a time.
                _oceanGradientPaint?.Dispose();
                _oceanGradientPaint = new SKPaint
                {
                    IsAntialias = true,
                    Shader = SKShader.CreateLinearGradient(
                        new SKPoint(0, 0),
                        new SKPoint(0, height),
                        new[]
                        {
                            SKColor.Parse("#0a2a4a"),
                            SKColor.Parse("#0d3b5e"),
                            SKColor.Parse("#0a1e33")
                        },
                        new[] { 0f, 0.5f, 1f },
                        SKShaderTileMode.Clamp)
                };
                _lastOceanHeight = height;
            }
            
            // Covers the whole canvas, so anything drawn earlier in this area is hidden.
            canvas.DrawRect(0, 0, width, height, _oceanGradientPaint);

            // Scales the caller's phase into radians; a phase of 100 becomes 5 radians.
            var phaseRad = animationPhase * 0.05f;
            
            // Draw wave layers
            for (int i = 0; i < 15; i++)
            {
                // Fifteen wave lines are drawn, each traced into a temporary path that is disposed
                // after it is drawn.
                using (var path = new SKPath())
                {
                    // Spreads the lines evenly down the canvas, pushed 30 units down. With a
                    // height of 600 the lines start at y=30, 70, …, 590.
                    var startY = (i * (height / 15f)) + 30;
                    var waveOffset = i * 0.7f;
                    
                    // Starts at -50 and the loop runs to width+50, so the line passes beyond both
                    // canvas edges and shows no visible ends.
                    path.MoveTo(-50, startY);
                    
                    // Points are sampled every 60 units and joined by straight segments, so the
                    // waves are polylines rather than smooth curves.
                    for (float x = -50; x <= width + 50; x += 60)
                    {
                        // Adds two sines with amplitudes 8 and 5, so y stays within 13 units of
                        // startY. The second sine has half the spatial frequency and advances at
                        // 0.7 times the phase speed, and waveOffset shifts each layer so
                        // neighbouring lines stay out of step.
                        var y = startY + 
                            (float)Math.Sin((x * 0.01f) + phaseRad + waveOffset) * 8f +
                            (float)Math.Sin((x * 0.005f) + (phaseRad * 0.7f) + waveOffset) * 5f;
                        
                        path.LineTo(x, y);
                    }
                    
                    // Alpha cycles 8, 12, 16 as i goes through i % 3, so each group of three lines
                    // shows slightly varying faintness.
                    _wavePaint.Color = new SKColor(100, 180, 255, (byte)(8 + ((i % 3) * 4)));
                    canvas.DrawPath(path, _wavePaint);
                }
            }

            // Draw sparkles
            var sparkRandom = new Random(42);
            // The random generator is re-seeded with 42 on every call, so the sparkles land in the
            // same places each frame for a given canvas size; only their brightness and size
            // animate.
            for (int i = 0; i < 30; i++)
            {
                var x = (float)(sparkRandom.NextDouble() * width);
                var y = (float)(sparkRandom.NextDouble() * height);
                
                // Pulse stays in 0..1 and runs at twice the wave phase speed, and the i * 1.3 term
                // puts each sparkle at a different point in its cycle.
                var pulse = (float)(0.5 + 0.5 * Math.Sin((phaseRad * 2) + (i * 1.3f)));
                // Alpha runs from 0 to 10, truncated by the byte cast; at pulse 0.55 it is 5.
                _sparkPaint.Color = new SKColor(150, 200, 255, (byte)(10f * pulse));
                
                // Radius grows from 2 to 4 as pulse goes from 0 to 1.
                canvas.DrawCircle(x, y, 2f + pulse * 2f, _sparkPaint);
            }
        }

        /// <summary>
        /// Draw an arrow between two points (for ATTACK/MOVE commands)
        /// </summary>
        public static void DrawArrow(SKCanvas canvas, float startX, float startY, float endX, float endY,
            SKColor color, float animationPhase)
        {
            // The length of the segment from start to end sets both the clipping fractions and the
            // curve height below.
            var dx = endX - startX;
            var dy = endY - startY;
            var distance = (float)Math.Sqrt(dx * dx + dy * dy);

            // Short or zero-length segments draw nothing, which also keeps the divisions by
            // distance below from dividing by zero.
            if (distance < 20) return;

            // Keep the tail attached to the source so its direction stays obvious,
            // but stop the arrowhead at the target border.
            var arrowTipOffset = 10f;
            // The curve begins arrowTipOffset (10) units from the start and ends arrowBaseOffset
            // (6) units before the end, where the head is drawn.
            var arrowBaseOffset = 6f;
            
            // These turn the offsets into fractions of the segment. For start (0,0) and end
            // (100,0), tipT = 0.1 and baseT = 0.94, which gives a tip at (10,0) and a base at
            // (94,0).
            var tipT = arrowTipOffset / distance;
            var baseT = (distance - arrowBaseOffset) / distance;

            var tipX = startX + dx * tipT;
            var tipY = startY + dy * tipT;
            var baseX = startX + dx * baseT;
            var baseY = startY + dy * baseT;

            var centerX = (tipX + baseX) / 2;
            var centerY = (tipY + baseY) / 2;

            // Unit vector perpendicular to the segment. The control point sits 10% of the distance
            // off the midpoint along it; for the example above it is (52,10), so the arrow bows to
            // one side.
            var perpX = -dy / distance;
            var perpY = dx / distance;
            var curveHeight = distance * 0.1f;
            var ctrlX = centerX + perpX * curveHeight;
            var ctrlY = centerY + perpY * curveHeight;

            using (var path = new SKPath())
            {
                // A quadratic curve from the tip point to the base point, bent by the offset
                // control point.
                path.MoveTo(tipX, tipY);
                path.QuadTo(ctrlX, ctrlY, baseX, baseY);

                // A quadratic's direction at its end is the line from the control point to the
                // end, so the head follows the curve rather than the straight segment. In the
                // example that is (42,-10).
                var dxFin = baseX - ctrlX;
                var dyFin = baseY - ctrlY;
                var angleFin = (float)Math.Atan2(dyFin, dxFin);

                var headSize = 8.5f;
                var headWidth = 4f;

                using (var arrowPath = new SKPath())
                {
                    arrowPath.MoveTo(baseX, baseY);
                    // The two back corners of the head lie 8.5 units back along the final
                    // direction and 4 units to either side of it; with the base point they form a
                    // closed triangle.
                    arrowPath.LineTo(
                        baseX - headSize * (float)Math.Cos(angleFin) + headWidth * (float)Math.Sin(angleFin),
                        baseY - headSize * (float)Math.Sin(angleFin) - headWidth * (float)Math.Cos(angleFin));
                    arrowPath.LineTo(
                        baseX - headSize * (float)Math.Cos(angleFin) - headWidth * (float)Math.Sin(angleFin),
                        baseY - headSize * (float)Math.Sin(angleFin) + headWidth * (float)Math.Cos(angleFin));
                    arrowPath.Close();

                    // Three passes are drawn in order: a faint shadow shifted 1.5 units down, a
                    // 1.5-wide dark outline, and a 1-wide colored core. The core comes last so it
                    // stays visible on top of the outline. Each paint is created here and disposed
                    // in its own finally block.
                    var shadowPaint = new SKPaint
                    {
                        Color = SKColors.Black.WithAlpha(50),
                        Style = SKPaintStyle.Stroke,
                        StrokeWidth = 2f,
                        StrokeCap = SKStrokeCap.Round,
                        StrokeJoin = SKStrokeJoin.Round,
                        IsAntialias = true
                    };

                    try
                    {
                        // Save and Restore limit the downward shift to the shadow pass, so the
                        // outline and core draw at their true positions.
                        canvas.Save();
                        canvas.Translate(0, 1.5f);
                        canvas.DrawPath(path, shadowPaint);
                        // The same paint is switched from stroke to fill so the head triangle is
                        // filled, while the shaft stays stroked.
                        shadowPaint.Style = SKPaintStyle.Fill;
                        canvas.DrawPath(arrowPath, shadowPaint);
                        canvas.Restore();

                        var outlinePaint = new SKPaint
                        {
                            Color = new SKColor(10, 10, 10, 220),
                            Style = SKPaintStyle.Stroke,
                            StrokeWidth = 1.5f,
                            StrokeCap = SKStrokeCap.Round,
                            StrokeJoin = SKStrokeJoin.Round,
                            IsAntialias = true
                        };

                        try
                        {
                            canvas.DrawPath(path, outlinePaint);
                            outlinePaint.Style = SKPaintStyle.Fill;
                            canvas.DrawPath(arrowPath, outlinePaint);

                            // Replaces the caller's alpha with 245 whatever alpha the given color
                            // carried.
                            var coreColor = color.WithAlpha(245);
                            var corePaint = new SKPaint
                            {
                                Color = coreColor,
                                Style = SKPaintStyle.Stroke,
                                StrokeWidth = 1f,
                                StrokeCap = SKStrokeCap.Round,
                                StrokeJoin = SKStrokeJoin.Round,
                                IsAntialias = true
                            };

                            try
                            {
                                canvas.DrawPath(path, corePaint);
                                corePaint.Style = SKPaintStyle.Fill;
                                canvas.DrawPath(arrowPath, corePaint);
                            }
                            finally
                            {
                                corePaint.Dispose();
                            }
                        }
                        finally
                        {
                            outlinePaint.Dispose();
                        }
                    }
                    finally
                    {
                        shadowPaint.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Draw a province's wall border with GPU acceleration
        /// </summary>
        public static void DrawProvinceWall(SKCanvas canvas, SKPath provincePath, WallType wallType)
        {
            // A null or empty path draws nothing.
            if (provincePath == null || provincePath.IsEmpty)
                return;

            // Any exception ends the drawing silently, so some layers may already be on the canvas
            // when it stops.
            try
            {
                // Layers stack in this order, each over the last: shadow, dashed base blocks,
                // grout, highlight, and finally the thin dark edge.
                var paints = GetCachedWallPaints(wallType);
                
                // Draw layers using cached paints
                canvas.DrawPath(provincePath, paints.ShadowPaint);
                canvas.DrawPath(provincePath, paints.BasePaint);
                canvas.DrawPath(provincePath, paints.GroutPaint);
                canvas.DrawPath(provincePath, paints.HighlightPaint);
                canvas.DrawPath(provincePath, paints.EdgePaint);
            }
            catch (Exception)
            {
                // Skip wall rendering if something fails
            }
        }
        
        /// <summary>
        /// Parameters for one wall type; only indices 0 and 1 of each dash array are read, as
        /// on-length and gap.
        /// </summary>
        private struct WallStyle
        {
            public SKColor baseColor;
            public SKColor shadowColor;
            public SKColor highlightColor;
            public SKColor groutColor;
            public float totalWidth;
            public float[] blockDash;
            public float[] groutDash;
        }
        
        /// <summary>
        /// Returns a new style, with new dash arrays, on each call; through the cache this happens
        /// once per wall type until the cache is cleared.
        /// </summary>
        private static WallStyle GetWallStyle(WallType wallType)
        {
            WallStyle style;
            
            // Wall types differ in color, totalWidth (2.5 to 3.25) and block length; in every case
            // groutDash equals blockDash.
            switch (wallType)
            {
                case WallType.Wooden:
                    var woodSideColor = SKColor.Parse("#4A2A10"); // Darker brown
                    style = new WallStyle
                    {
                        baseColor = SKColor.Parse("#8B5A2B"),  // Brown
                        shadowColor = new SKColor(30, 15, 5, 150), // Dark
                        highlightColor = SKColor.Parse("#C68B59").WithAlpha(180),
                        groutColor = woodSideColor.WithAlpha(200),
                        totalWidth = WallBaseWidth,
                        blockDash = new[] { 8f, 1.5f },
                        groutDash = new[] { 8f, 1.5f }
                    };
                    break;
                    
                case WallType.Brick:
                    var brickSideColor = SKColor.Parse("#7A2E1C"); // Darker clay/red
                    style = new WallStyle
                    {
                        baseColor = SKColor.Parse("#B5482E"),  // Clay/Red
                        shadowColor = new SKColor(50, 10, 5, 160), // Dark red/brown
                        highlightColor = SKColor.Parse("#E07856").WithAlpha(170),
                        groutColor = brickSideColor.WithAlpha(210),
                        totalWidth = 2.75f,
                        blockDash = new[] { 6f, 1.5f },
                        groutDash = new[] { 6f, 1.5f }
                    };
                    break;
                    
                case WallType.Concrete:
                    var stoneSideColor = SKColor.Parse("#616161"); // Medium gray
                    style = new WallStyle
                    {
                        baseColor = SKColor.Parse("#9E9E9E"),  // Medium gray
                        shadowColor = new SKColor(30, 30, 30, 170), // Dark
                        highlightColor = SKColor.Parse("#D0D0D0").WithAlpha(160),
                        groutColor = stoneSideColor.WithAlpha(180),
                        totalWidth = 3f,
                        blockDash = new[] { 12f, 1.5f },
                        groutDash = new[] { 12f, 1.5f }
                    };
                    break;
                    
                case WallType.Steel:
                    var steelSideColor = SKColor.Parse("#37474F"); // Dark steel
                    style = new WallStyle
                    {
                        baseColor = SKColor.Parse("#78909C"),  // Steel blue-gray
                        shadowColor = new SKColor(15, 25, 35, 190), // Dark blue-gray
                        highlightColor = SKColor.Parse("#ECEFF1").WithAlpha(220),
                        groutColor = steelSideColor.WithAlpha(160),
                        totalWidth = 3f,
                        blockDash = new[] { 10f, 1f },
                        groutDash = new[] { 10f, 1f }
                    };
                    break;
                    
                case WallType.Golden:
                    var goldSideColor = SKColor.Parse("#8A6D1A"); // Dark gold
                    style = new WallStyle
                    {
                        baseColor = SKColor.Parse("#D4AF37"),  // Gold
                        shadowColor = new SKColor(80, 50, 0, 180), // Dark gold
                        highlightColor = SKColor.Parse("#FFF1A8").WithAlpha(230),
                        groutColor = goldSideColor.WithAlpha(200),
                        totalWidth = 3.25f,
                        blockDash = new[] { 8f, 1.5f },
                        groutDash = new[] { 8f, 1.5f }
                    };
                    break;
                    
                // Uses the same values as Wooden, so any wall type without its own case draws as
                // wood.
                default:
                    style = new WallStyle
                    {
                        baseColor = SKColor.Parse("#8B5A2B"),
                        shadowColor = new SKColor(30, 15, 5, 150),
                        highlightColor = SKColor.Parse("#C68B59").WithAlpha(180),
                        groutColor = SKColor.Parse("#4A2A10").WithAlpha(200),
                        totalWidth = WallBaseWidth,
                        blockDash = new[] { 8f, 1.5f },
                        groutDash = new[] { 8f, 1.5f }
                    };
                    break;
            }
            
            return style;
        }

        /// <summary>
        /// Get the shared border path between two provinces
        /// </summary>
        public static SKPath GetSharedBorder(Province a, Province b)
        {
            // Returns null when either province or its path is missing or empty; callers must
            // handle null and own any path that is returned.
            if (a?.Path == null || b?.Path == null || a.Path.IsEmpty || b.Path.IsEmpty)
                return null;

            try
            {
                // PERF: Quick bounds check first - if bounds don't intersect, skip expensive Op()
                var boundsA = a.Path.Bounds;
                // Widens A's bounds by 8 units on every side before the overlap test, so provinces
                // separated by a small gap still go on to the costlier path operations. If A's
                // right edge is at 100 and B's left edge at 105, the widened edge reaches 108 and
                // the test passes.
                boundsA.Inflate(8f, 8f); // Small tolerance for adjacent counties
                if (!boundsA.IntersectsWith(b.Path.Bounds))
                {
                    return null;
                }

                // Compute intersection of the two paths (this gives the shared border)
                var intersection = a.Path.Op(b.Path, SKPathOp.Intersect);

                // Op intersects the filled areas, so provinces that only touch along an edge
                // usually give an empty result and fall through to the approximation.
                if (intersection != null && !intersection.IsEmpty)
                {
                    return intersection;
                }

                // Fallback: Try to detect adjacency by checking if borders are close
                return ApproximateSharedBorder(a.Path, b.Path);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Strokes A's outline 6 units wide, 3 on each side, turns that into a filled band, and
        /// intersects the band with B's filled area. The result is the part of B lying within about
        /// 3 units of A's outline, or null when there is none.
        /// </summary>
        private static SKPath ApproximateSharedBorder(SKPath a, SKPath b)
        {
            try
            {
                using (var expandedA = new SKPath())
                using (var paint = new SKPaint { Style = SKPaintStyle.Stroke, StrokeWidth = 6f })
                {
                    // Converts the stroke of path a into a filled outline region, which Op can
                    // intersect as an area.
                    paint.GetFillPath(a, expandedA);

                    var intersection = expandedA.Op(b, SKPathOp.Intersect);

                    // An empty intersection is reported as null, matching GetSharedBorder's other
                    // no-border results.
                    return intersection != null && !intersection.IsEmpty ? intersection : null;
                }
            }
            catch
            {
                // Any failure during stroking or intersection is reported as no shared border.
                return null;
            }
        }

        /// <summary>
        /// Clear cached wall paints - call when province set changes
        /// </summary>
        public static void ClearWallCache()
        {
            // Disposes all five paints of each cached wall type, then empties the cache so the
            // next DrawProvinceWall call rebuilds them from GetWallStyle.
            foreach (var paints in _wallPaintsCache.Values)
            {
                paints.ShadowPaint.Dispose();
                paints.BasePaint.Dispose();
                paints.GroutPaint.Dispose();
                paints.HighlightPaint.Dispose();
                paints.EdgePaint.Dispose();
            }
            _wallPaintsCache.Clear();
        }
    }
}
