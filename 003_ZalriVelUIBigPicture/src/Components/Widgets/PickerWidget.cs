using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Components.Widgets;

/// <summary>
/// Widget for selecting from a list of options in a popup picker.
/// </summary>
public class PickerWidget(WidgetSet widgets) : Widget(widgets)
{
    /// <summary>
    /// Padding around the picker content.
    /// </summary>
    public virtual float Padding => Units.Px(12f);

    /// <summary>
    /// Gap between the arrow and the edge of the area.
    /// </summary>
    public virtual float ArrowGap => Units.Px(8f);

    /// <summary>
    /// Draws a picker popup.
    /// </summary>
    /// <param name="popup">
    /// Name of the popup and ID of the widget.
    /// </param>
    /// <param name="items">
    /// Collection of items to select from.
    /// </param>
    /// <param name="index">
    /// Index of the currently selected item. This will be updated when an item is selected.
    /// </param>
    /// <returns>
    /// True if <paramref name="index"/> has been updated, false otherwise.
    /// </returns>
    public virtual bool Draw(string popup, IReadOnlyList<string> items, ref int index)
    {
        RowWidget rows = this.Widgets.Row;
        // Height that fits every row. With 5 items, pitch 54 and padding 12, that is 5 * 54 + 24 =
        // 294. Above MaxHeight it is clamped and the list scrolls.
        float desired = items.Count * rows.Pitch + this.Padding * 2f;
        Vector2 size = new(CenteredPopup.Width, MathF.Min(desired, CenteredPopup.MaxHeight));

        if (!CenteredPopup.Begin(popup, this.Padding, ImGuiWindowFlags.NoResize | ImGuiWindowFlags.NoMove, size))
        {
            return false;
        }

        this.Input.ShowCursor();

        bool changed = false;

        for (int i = 0; i < items.Count; i++)
        {
            // The index suffix keeps IDs distinct when two items share the same text.
            bool clicked = rows.Press($"{items[i]}##{i}", null, out RowBounds bounds);

            if (i == index)
            {
                // Controller navigation starts on the current selection. An index outside the list
                // gets no default focus and no check.
                ImGui.SetItemDefaultFocus();
                // Scrolls only on the first frame, so it does not fight later scrolling.
                if (ImGui.IsWindowAppearing())
                {
                    ImGui.SetScrollHereY(0.5f);
                }

                rows.DrawCheck(bounds);
            }

            if (clicked)
            {
                // Picking the already selected item closes the popup but reports no change.
                changed = i != index;
                index = i;
                ImGui.CloseCurrentPopup();
            }
        }

        ImGui.EndPopup();

        return changed;
    }

    /// <summary>
    /// Draws the choice preview at the end of a labeled row.
    /// </summary>
    /// <param name="preview">
    /// Preview text to display.
    /// </param>
    /// <param name="left">
    /// Left boundary of where the text can be drawn.
    /// </param>
    /// <param name="bounds">
    /// Bounds of the widget.
    /// </param>
    /// <param name="inset">
    /// Right inset from the edge of the row bounds.
    /// </param>
    public virtual void DrawChoice(string preview, float left, RowBounds bounds, float inset)
    {
        ImDrawListPtr draw = ImGui.GetWindowDrawList();
        // Vertical center: (top + bottom - font size) / 2.
        float y = (bounds.Min.Y + bounds.Max.Y - ImGui.GetFontSize()) * 0.5f;
        // The glyph is right-aligned at the given inset.
        float arrow = bounds.Max.X - inset - ImGui.CalcTextSize("\uF078").X;

        draw.AddText(Units.Snap(new Vector2(arrow, y)), Palette.Muted, "\uF078");
        // Long previews are clipped to stop ArrowGap short of the glyph.
        draw.PushClipRect(new Vector2(left, bounds.Min.Y), new Vector2(arrow - this.ArrowGap, bounds.Max.Y), true);
        draw.AddText(Units.Snap(new Vector2(left, y)), Palette.Text, preview);
        draw.PopClipRect();
    }
}
