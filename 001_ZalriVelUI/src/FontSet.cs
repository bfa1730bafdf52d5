using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>
/// The fonts the interface draws with. No font file ships, so this is ImGui's built-in font,
/// which has no icon glyphs: every icon falls back to its text.
/// </summary>
public static class FontSet
{
    /// <summary>True once a font holding the icon glyphs is loaded.</summary>
    private static bool _icons;

    /// <summary>Extra space between letters of the loaded text font, in pixels at its size.</summary>
    public static float LetterSpacing { get; private set; }

    /// <summary>ImGui's built-in font is drawn for this many pixels.</summary>
    private const float DefaultSize = 13f;

    /// <summary>
    /// Puts the interface's fonts into ImGui's atlas at <see cref="Theme.Scale"/>; the atlas is
    /// built after this.
    /// </summary>
    public static void Load()
    {
        var config = ImGui.ImFontConfig();
        config.SizePixels = MathF.Round(DefaultSize * Theme.Scale);
        ImGui.GetIO().Fonts.AddFontDefault(config);
        config.Destroy();
        _icons = false;
        LetterSpacing = 0f;
    }

    /// <summary>The icon and the text, or only the text where the icon cannot be drawn.</summary>
    public static string With(string icon, string text) => _icons ? icon + "  " + text : text;

    /// <summary>The icon, or <paramref name="fallback"/> where the icon cannot be drawn.</summary>
    public static string Or(string icon, string fallback) => _icons ? icon : fallback;
}
