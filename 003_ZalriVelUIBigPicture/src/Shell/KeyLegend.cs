using System;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Glyphs;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Shell;

/// <summary>
/// The key legend: a glyph-and-label pair for accept and one for back. Which glyphs show
/// follows what the player is actually using.
/// </summary>
public class KeyLegend
{
    private MenuInput _input;
    private const float GlyphScale = 1.25f;

    /// <summary>Records the input whose last modality picks the glyphs.</summary>
    public KeyLegend(MenuInput input)
    {
        _input = input;
    }

    /// <summary>Gap between a glyph and its label.</summary>
    protected virtual float LabelGap => Units.Px(8);

    /// <summary>Gap between one pair and the next.</summary>
    protected virtual float Spacing => Units.Px(18);

    /// <summary>Draws the accept and back pairs from the given origin, in the active modality's glyphs.</summary>
    public virtual void Draw(Vector2 pos, string accept, string back)
    {
        var x = MathF.Round(pos.X);
        var y = MathF.Round(pos.Y);

        // The pad shows South and East glyphs. Any other modality, the mouse included, shows Enter
        // and Escape keys.
        if (_input.UsesGamepad)
        {
            x = Entry(x, y, accept, (draw, at, size, ink) => ButtonGlyphs.Pad(draw, at, size, PadButton.South, ink));
            Entry(x, y, back, (draw, at, size, ink) => ButtonGlyphs.Pad(draw, at, size, PadButton.East, ink));
            return;
        }

        x = Entry(x, y, accept, (draw, at, size, ink) => ButtonGlyphs.Key(draw, at, size, KeyButton.Enter, ink));
        Entry(x, y, back, (draw, at, size, ink) => ButtonGlyphs.Key(draw, at, size, KeyButton.Escape, ink));
    }

    /// <summary>One glyph-and-label pair at the text's top; returns where the next begins.</summary>
    protected virtual float Entry(float x, float y, string label, GlyphDrawer glyph)
    {
        var draw = ImGui.GetWindowDrawList();
        // The glyph is 1.25 times the font size and centred on the text line. A 16px font gives a
        // 20px glyph starting 2px above the text.
        var size = MathF.Round(ImGui.GetFontSize() * GlyphScale);
        var top = MathF.Round(y + (ImGui.GetFontSize() - size) * 0.5f);
        // The drawer returns the width it drew, which places the label.
        var drawn = glyph(draw, new Vector2(x, top), size, Palette.Text);
        var text = MathF.Round(x + drawn + LabelGap);
        draw.AddText(new Vector2(text, y), Palette.Muted, label);
        // The next pair starts after the label plus spacing. Back is the last pair, so its return
        // value is unused.
        return MathF.Round(text + ImGui.CalcTextSize(label).X + Spacing);
    }

    /// <summary>Delegate fit for <see cref="ButtonGlyphs"/>' pad and key drawers.</summary>
    protected delegate float GlyphDrawer(ImDrawListPtr draw, Vector2 pos, float size, uint color);
}
