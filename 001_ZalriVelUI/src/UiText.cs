using Hexa.NET.ImGui;
using System.Numerics;
using System.Text;

namespace ZalriVel.UI;

/// <summary>
/// Shared text helpers for window contents.
/// </summary>
public static class UiText
{
    /// <summary>
    /// Draws wrapped text, centered in the remaining content width.
    /// </summary>
    public static void CenteredWrapped(string text)
    {
        // Text containing emoji is drawn line by line, since its tokens are
        // atlas textures that cannot wrap or center.
        if (InlineIcons.Has(text))
        {
            InlineIcons.Text(text, centered: true);
            return;
        }

        var avail = ImGui.GetContentRegionAvail().X;

        foreach (var paragraph in text.Split('\n'))
        {
            // An empty paragraph comes from consecutive newlines and is drawn as vertical spacing,
            // so blank lines keep their height.
            if (paragraph.Length == 0)
            {
                ImGui.Spacing();
                continue;
            }

            var line = new StringBuilder();
            foreach (var word in paragraph.Split(' '))
            {
                var candidate = line.Length == 0 ? word : line + " " + word;

                // A word is never moved onto an empty line, so a single word wider than the region
                // still gets its own line instead of looping.
                if (line.Length > 0 && ImGui.CalcTextSize(candidate).X > avail)
                {
                    DrawLine(line.ToString(), avail);
                    line.Clear();
                    line.Append(word);
                }
                else
                {
                    if (line.Length > 0)
                        line.Append(' ');
                    line.Append(word);
                }
            }

            if (line.Length > 0)
                DrawLine(line.ToString(), avail);
        }
    }

    private static void DrawLine(string line, float avail)
    {
        var w = ImGui.CalcTextSize(line).X;
        // With avail 400 and a 100-wide line, the cursor moves right by 150.
        var offset = (avail - w) * 0.5f;
        // A line wider than the region gives a negative offset; it is left-aligned rather than
        // pushed left of the content edge.
        if (offset > 0)
            ImGui.SetCursorPosX(ImGui.GetCursorPosX() + offset);
        ImGui.TextUnformatted(line);
    }
}
