using System;
using System.Collections.Generic;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Animations;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Shell;

/// <summary>
/// A column of selectable rows with an animated highlight under the selected one. Rows are
/// laid out back to back inside the caller's column.
/// </summary>
public class RailList
{
    readonly string _id;
    readonly MenuInput _input;
    readonly RailHighlight _highlight = new();
    /// <summary>
    /// Starting at -1 means the first Draw always scrolls the selected row into view, because no
    /// valid index equals it.
    /// </summary>
    int _shown = -1;

    public RailList(string id, MenuInput input)
    {
        _id = id;
        _input = input;
    }

    protected virtual float RowHeight => Units.Px(54f);
    protected virtual float Inset => Units.Px(16f);
    protected virtual float IconGap => Units.Px(14f);

    /// <summary>
    /// Draws the rows and returns the one just chosen, -1 when nothing committed this
    /// frame.
    /// </summary>
    public virtual int Draw(IReadOnlyList<RailItem> items, int selected, bool focused)
    {
        // Checked before the clamp below, since Math.Clamp throws when the maximum (Count - 1 =
        // -1) is below the minimum.
        if (items.Count == 0)
            return -1;

        selected = Math.Clamp(selected, 0, items.Count - 1);
        float rowHeight = RowHeight;
        var size = new Vector2(ImGui.GetContentRegionAvail().X, rowHeight);
        ImDrawListPtr draw = ImGui.GetWindowDrawList();

        // The highlight eases its top edge toward the selected row.
        var origin = ImGui.GetCursorScreenPos();
        // The goal is the selected row's unrounded top. With rows 54 high, row 2 aims at origin.Y
        // + 108, and the highlight eases toward it over frames.
        float goal = origin.Y + selected * rowHeight;
        var pill = new Vector2(origin.X, _highlight.Top(goal));
        // Danger outranks focus. An unfocused rail keeps a raised fill so the selection stays
        // visible.
        Vector4 fill = items[selected].Danger ? Palette.Danger : focused ? Theme.Accent : Palette.Raised;
        draw.AddRectFilled(pill, pill + size, Units.Rgba(_highlight.Fill(fill)), Metrics.Rounding);

        int committed = -1;
        for (int row = 0; row < items.Count; row++)
        {
            // Rounded to the pixel.
            float top = MathF.Round(origin.Y + row * rowHeight);
            ImGui.SetCursorScreenPos(new Vector2(origin.X, top));
            if (ImGui.InvisibleButton($"##{_id}{row}", size))
                committed = row;

            // Scrolled into view once on arrival, so manual scrolling stays free afterwards.
            if (row == selected && _shown != selected)
                ImGui.SetScrollHereY();

            // ItemHovered reads the invisible button submitted just above and is only true while
            // the mouse drives the menu. The selected row gets no extra glow.
            bool hoverGlow = row != selected && _input.ItemHovered;
            DrawHover(draw, items[row], new Vector2(origin.X, top), size, hoverGlow);

            DrawItem(draw, items[row], new Vector2(origin.X, top), rowHeight, row == selected || hoverGlow);
        }

        // Recorded after the loop so the scroll above runs once per change of selection, not every
        // frame.
        _shown = selected;
        return committed;
    }

    /// <summary>
    /// Fades a fill in under a hovered row. Virtual so a rail with its own hover language
    /// can replace it.
    /// </summary>
    protected virtual void DrawHover(ImDrawListPtr draw, in RailItem item, Vector2 min, Vector2 size, bool hovered)
    {
        // Keyed on the last submitted item's ID, so this must run straight after that row's
        // button.
        float glow = RowGlow.Update(ImGui.GetItemID(), false, hovered);
        if (glow <= 0f)
            return;

        Vector4 fill = item.Danger ? Palette.Danger : Palette.Raised;
        fill.W = glow;
        draw.AddRectFilled(min, min + size, Units.Rgba(fill), Metrics.Rounding);
    }

    /// <summary>
    /// Icon at the left, label after it, both recoloured for the selected row so the ink
    /// tracks the fill under it. Virtual so a page's own list can write rows differently.
    /// </summary>
    protected virtual void DrawItem(ImDrawListPtr draw, in RailItem item, Vector2 min, float height, bool selected)
    {
        uint ink = Palette.Ink(selected);
        float iconSize = Metrics.IconSize;

        ImGuiUtils.AddText(draw, ShellFonts.Icons, iconSize,
            Units.Snap(new Vector2(min.X + Inset, min.Y + (height - iconSize) * 0.5f)),
            ink, item.Icon, 0f);
        draw.AddText(
            Units.Snap(new Vector2(min.X + Inset + iconSize + IconGap, min.Y + (height - ImGui.GetFontSize()) * 0.5f)),
            ink, item.Label);
    }
}
