using System;
using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI.BigPicture.Glyphs;

/// <summary>
/// A keyboard key drawn as a rounded rectangle with the label inside it. The outline and the text use
/// one colour, so a focused hint can light both together.
/// </summary>
public static class KeyCap {
    /// <summary>
    /// Every share is a fraction of the row height. At size 20: font 11.6, padding 12, stroke 1.6,
    /// edge 2.4, rounding 6.
    /// </summary>
    private const float FontShare = 0.58f;
    private const float PaddingShare = 0.6f;
    private const float StrokeShare = 0.08f;
    private const float InsetShare = 0.12f;
    private const float RoundingShare = 0.3f;

    /// <summary>The width a cap needs, at least its height.</summary>
    public static float Width(float size, string text) {
        var ink = ImGuiUtils.TextSize(ImGui.GetFont(), size * FontShare, text);
        // The max keeps short labels square. At size 20, a label 8 wide gives 8 + 12 = 20, so the
        // width stays 20.
        return MathF.Max(size, ink.X + size * PaddingShare);
    }

    /// <summary>Draws the cap and returns the width it claimed, keycaps being wider than they are tall for long words.</summary>
    public static float Draw(ImDrawListPtr draw, Vector2 pos, float size, string text, uint color) {
        var font = ImGui.GetFont();
        float fontSize = size * FontShare;
        var ink = ImGuiUtils.TextSize(font, fontSize, text);
        float width = Width(size, text);
        // The stroke never drops below one pixel, even at small sizes.
        float stroke = MathF.Max(1f, size * StrokeShare);
        // Half the stroke of padding either way, so the outline sits inside its own layout box
        // rather than hanging a pixel past it.
        float inset = stroke / 2f;
        // The top and bottom are inset by this edge, so the cap is shorter than the line. The
        // sides move in only by half the stroke.
        float edge = size * InsetShare;

        draw.AddRect(pos + new Vector2(inset, edge), pos + new Vector2(width, size - edge) - new Vector2(inset, inset), color,
            size * RoundingShare, ImDrawFlags.None, stroke);
        // The text is centred in the width × size box, not in the inset rectangle.
        ImGuiUtils.AddText(draw, font, fontSize, Style.Units.Snap(pos + (new Vector2(width, size) - ink) * .5f), color, text);
        return width;
    }
}
