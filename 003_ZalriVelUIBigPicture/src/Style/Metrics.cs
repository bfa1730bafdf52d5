using System;

namespace ZalriVel.UI.BigPicture.Style;

/// <summary>
/// Panel radii, insets and the column and footer geometry, scaled by the theme scale.
/// </summary>
public static class Metrics
{
    public static float Rounding => Units.Px(10);

    public static float Inset => Units.Px(14);

    public static float PanelPadding => Units.Px(16);

    public static float ContentPadding => Units.Px(28);

    public static float Footer => Units.Px(48);

    public static float IconSize => Units.Px(22);

    public static float FrameRounding => Units.Px(8);

    public static float GrabRounding => Units.Px(6);

    public static float PopupRounding => Units.Px(16);

    /// <summary>The rail column's width, by the frame's available width.</summary>
    public static float RailWidth(float available) =>
        MathF.Round(MathF.Min(available * 0.27f, Units.Px(250)));

    /// <summary>The page list column's width, by the panel's available width.</summary>
    public static float PageListWidth(float available) =>
        MathF.Round(MathF.Min(available * 0.32f, Units.Px(230)));
}
