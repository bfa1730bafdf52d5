using System;
using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI.BigPicture.Style;

/// <summary>
/// Scales reference sizes by the theme scale, snaps positions to whole pixels and packs colours.
/// </summary>
public static class Units
{
    /// <summary>
    /// Rounding comes after scaling, with MathF.Round's ties-to-even. At scale 1.5, Px(9) = 13.5
    /// rounds to 14 and Px(7) = 10.5 rounds to 10.
    /// </summary>
    public static float Px(float value) => MathF.Round(value * Theme.Scale);

    public static Vector2 Px(float x, float y) => new(Px(x), Px(y));

    /// <summary>
    /// Snapping keeps text and lines on whole pixels.
    /// </summary>
    public static Vector2 Snap(Vector2 value) => new(MathF.Round(value.X), MathF.Round(value.Y));

    public static uint Rgba(Vector4 color) => ImGui.ColorConvertFloat4ToU32(color);
}
