using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

public static partial class ImGuiUtils
{
    /// <summary>
    /// Size of <paramref name="text"/> in <paramref name="font"/> at <paramref name="fontSize"/>,
    /// with <paramref name="letterSpacing"/> added between letters.
    /// </summary>
    public static Vector2 TextSize(ImFontPtr font, float fontSize, string text, float letterSpacing = 0)
    {
        var size = font.CalcTextSizeA(fontSize, float.MaxValue, 0f, text);
        if (letterSpacing != 0 && text.Length > 1)
            size.X += letterSpacing * (text.Length - 1);
        return size;
    }

    /// <summary>
    /// Draws <paramref name="text"/> in <paramref name="font"/> at <paramref name="fontSize"/>,
    /// wrapped at <paramref name="wrapWidth"/> when it is above 0, or letter by letter with
    /// <paramref name="letterSpacing"/> between letters.
    /// </summary>
    public static void AddText(ImDrawListPtr draw, ImFontPtr font, float fontSize, Vector2 pos, uint color, string text, float wrapWidth = 0, float letterSpacing = 0)
    {
        if (letterSpacing == 0)
        {
            draw.AddText(font, fontSize, pos, color, text, wrapWidth);
            return;
        }

        foreach (var letter in text.EnumerateRunes())
        {
            var s = letter.ToString();
            draw.AddText(font, fontSize, pos, color, s, 0f);
            pos.X += font.CalcTextSizeA(fontSize, float.MaxValue, 0f, s).X + letterSpacing;
        }
    }
}
