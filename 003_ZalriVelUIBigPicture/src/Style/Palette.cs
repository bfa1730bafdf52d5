using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI.BigPicture.Style;

/// <summary>
/// Theme roles as colour values, read from the style ImGui already carries and from the theme.
/// </summary>
public static class Palette
{
    /// <summary>
    /// Contrast compares 0.3R + 0.59G + 0.11B against this threshold and ignores alpha. Yellow
    /// (1,1,0) scores 0.89, so it gets black text.
    /// </summary>
    private const float LightThreshold = 0.6f;

    /// <summary>
    /// These are packed in ImGui's U32 order, alpha in the top byte. FaintWhite is white at alpha
    /// 0x80.
    /// </summary>
    public const uint White = 0xFFFFFFFFu;
    public const uint Black = 0xFF000000u;
    public const uint FaintWhite = 0x80FFFFFFu;

    /// <summary>The frame surface.</summary>
    public static Vector4 Surface => ImGui.GetStyle().Colors[(int)ImGuiCol.FrameBg];

    /// <summary>A raised surface over the frame.</summary>
    public static Vector4 Raised => ImGui.GetStyle().Colors[(int)ImGuiCol.FrameBgActive];

    /// <summary>
    /// This and the roles below are read at each access, so they follow the theme and any style
    /// pushed at that moment.
    /// </summary>
    public static Vector4 Backdrop => Theme.Background with { W = 0.94f };

    /// <summary>A single continuous panel behind the list and the content together.</summary>
    public static Vector4 Panel => Surface with { W = 0.94f };

    /// <summary>An entry's tinted slot, translucent so the backdrop reads faintly behind the row.</summary>
    public static Vector4 Card => Surface with { W = 0.45f };

    /// <summary>A translucent accent highlight.</summary>
    public static Vector4 Glow => Theme.Accent with { W = 0.42f };

    /// <summary>The red a destructive widget draws across its fill ratio's unfilled share.</summary>
    public static Vector4 DangerIdle => Danger with { W = 0.55f };

    /// <summary>The translucent surface behind a shell popup.</summary>
    public static Vector4 Popup => Theme.Background with { W = 0.98f };

    /// <summary>Headline row text.</summary>
    public static uint Text =>
        ImGui.GetColorU32(ImGuiCol.Text);

    /// <summary>Chrome text, such as hints and section titles.</summary>
    public static uint Muted =>
        ImGui.GetColorU32(ImGuiCol.TextDisabled);

    /// <summary>The accent family: glyph fills and tints.</summary>
    public static uint Accent =>
        Units.Rgba(Theme.AccentText);

    /// <summary>Row text on top of its own fill.</summary>
    public static uint Ink(bool strong) =>
        strong ? Text : Muted;

    /// <summary>Black or white text, whichever contrasts against the given colour.</summary>
    public static uint Contrast(Vector4 color) =>
        color.X * 0.3f + color.Y * 0.59f + color.Z * 0.11f > LightThreshold
            ? Black
            : White;

    /// <summary>Destructive fills.</summary>
    public static Vector4 Danger { get; set; } = new(0.82f, 0.22f, 0.24f, 1f);

    /// <summary>The behind-the-page wash, whatever screen is covered.</summary>
    public static Vector4 Dim { get; set; } = new(0f, 0f, 0f, 0.62f);

    /// <summary>The popup's wash.</summary>
    public static Vector4 Scrim { get; set; } = new(0f, 0f, 0f, 0.55f);
}
