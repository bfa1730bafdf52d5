using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Host;
using ZalriVel.UI.BigPicture.Glyphs.Svg;

namespace ZalriVel.UI.BigPicture.Glyphs;

/// <summary>
/// Turns pad buttons and keyboard keys into glyph tokens and icons for whichever pad family is
/// connected.
/// </summary>
public static class ButtonGlyphs {
    /// <summary>The pad family whose glyphs are drawn.</summary>
    public static PadStyle Style => InputManager.MenuPadStyle;

    /// <summary>
    /// Steam Deck and Steam Controller styles show only the L3 + R3 combo. Every other style offers
    /// Home first, then " / ", then the combo.
    /// </summary>
    public static string MenuCombo => Style is PadStyle.SteamDeck or PadStyle.SteamController
        ? Combo(PadButton.L3, PadButton.R3)
        : Token(PadButton.Home) + ChoiceSeparator + Combo(PadButton.L3, PadButton.R3);

    private const string ComboSeparator = " + ";
    private const string ChoiceSeparator = " / ";
    private static readonly Dictionary<string, InlineIcon> _inline = new(System.StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Registers every pad button and keyboard key as an inline icon token that the shared text
    /// functions measure and draw like any other word.
    /// </summary>
    public static void Install() {
        // Clearing first lets Install run again without keeping entries from an earlier pass.
        _inline.Clear();
        foreach (var button in System.Enum.GetValues<PadButton>()) {
            // The lambdas read Style each time they run, so a change of pad family after Install
            // is picked up without reinstalling. Width and Pad take the same path and label, so
            // the measured width matches the drawn width.
            _inline[GlyphCatalog.Name(button)] = new InlineIcon(size => Width(GlyphCatalog.Path(Style, button), GlyphCatalog.Label(Style, button), size),
                (draw, pos, size, color) => Pad(draw, pos, size, button, color));
        }
        // Keyboard names share the pad dictionary, case-insensitively. They are registered second,
        // so a key stem equal to a pad name would replace that pad entry.
        foreach (var key in System.Enum.GetValues<KeyButton>()) {
            _inline[GlyphCatalog.Name(key)] = new InlineIcon(size => Width(GlyphCatalog.Path(key), GlyphCatalog.Label(key), size),
                (draw, pos, size, color) => Key(draw, pos, size, key, color));
        }
        // A name that is not registered resolves to null.
        InlineIcons.Resolver = name => _inline.GetValueOrDefault(name);
    }

    public static string Token(PadButton button) => InlineIcons.Token(GlyphCatalog.Name(button));
    public static string Token(KeyButton key) => InlineIcons.Token(GlyphCatalog.Name(key));

    public static string Combo(params PadButton[] buttons) {
        return string.Join(ComboSeparator, buttons.Select(Token));
    }

    /// <summary>
    /// Draws one pad-button icon and returns the width it took, so the caller can lay neighbouring
    /// hints out around it. Falls back to a keycap when the SVG is missing rather than leaving a hole
    /// in the prompt.
    /// </summary>
    public static float Pad(ImDrawListPtr draw, Vector2 pos, float size, PadButton button, uint color) {
        return Icon(draw, pos, size, GlyphCatalog.Path(Style, button), GlyphCatalog.Label(Style, button), color);
    }

    /// <summary>A keyboard key as the same kind of icon.</summary>
    public static float Key(ImDrawListPtr draw, Vector2 pos, float size, KeyButton key, uint color) {
        return Icon(draw, pos, size, GlyphCatalog.Path(key), GlyphCatalog.Label(key), color);
    }

    private static float Icon(ImDrawListPtr draw, Vector2 pos, float size, string? path, string fallback, uint color) {
        // The size is rounded to whole pixels so the texture is rasterized at exactly the drawn
        // size. For example, 23.6 draws a 24 px texture and reports width 24.
        int pixels = (int)System.MathF.Round(size);
        uint texture = path is null ? 0u : SvgIcons.Texture(path, pixels);
        // Zero covers a missing path, a non-positive size and a failed load; all three fall back
        // to the keycap.
        if (texture == 0u) {
            return KeyCap.Draw(draw, pos, size, fallback, color);
        }

        var origin = global::ZalriVel.UI.BigPicture.Style.Units.Snap(pos);
        draw.AddImage(ImGuiUtils.Tex((nint)texture), origin, origin + new Vector2(pixels, pixels), Vector2.Zero, Vector2.One, color);
        return pixels;
    }

    private static float Width(string? path, string fallback, float size) {
        // This must agree with Icon: the rounded size when an icon exists, otherwise the keycap
        // width for the same label.
        return path is not null && SvgIcons.Exists(path) ? System.MathF.Round(size) : KeyCap.Width(size, fallback);
    }
}
