using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Components.Widgets;

/// <summary>
/// Widget for displaying selectable color swatches.
/// </summary>
public class SwatchWidget(WidgetSet widgets) : Widget(widgets)
{
    /// <summary>
    /// Size of the swatch display area.
    /// </summary>
    public virtual float Size => Units.Px(44f);

    /// <summary>
    /// Width of the selection ring.
    /// </summary>
    public virtual float Ring => Units.Px(3f);

    /// <summary>
    /// Width of the ring's stroke.
    /// </summary>
    public virtual float RingStroke => Units.Px(2f);

    /// <summary>
    /// Corner rounding amount.
    /// </summary>
    public virtual float Rounding => Metrics.Rounding;

    /// <summary>
    /// Draws a color swatch.
    /// </summary>
    /// <param name="id">
    /// Unique ID of the widget.
    /// </param>
    /// <param name="color">
    /// Color to display in the swatch.
    /// </param>
    /// <param name="selected">
    /// True if the swatch is currently selected, false otherwise.
    /// </param>
    /// <param name="hint">
    /// Hint to display when hovering over the swatch.
    /// </param>
    /// <returns>
    /// True if the swatch was clicked, false otherwise.
    /// </returns>
    public virtual bool Draw(string id, Vector4 color, bool selected, string hint)
    {
        // Only the first swatch in a line, whose cursor sits at the window padding with 1 px of
        // tolerance, is shifted by the row inset. This lines swatches up with row labels, while
        // swatches placed on the same line keep their position.
        if (ImGui.GetCursorPosX() <= ImGui.GetStyle().WindowPadding.X + 1f)
        {
            ImGui.SetCursorPosX(ImGui.GetCursorPosX() + this.Widgets.Row.Inset);
        }

        Vector2 size = new(this.Size);
        Vector2 position = ImGui.GetCursorScreenPos();

        bool clicked = NavCursor.Button(id, size);
        bool focused = this.Focused;
        bool hovered = this.Hovered;

        ImDrawListPtr draw = ImGui.GetWindowDrawList();
        draw.AddRectFilled(position, position + size, Units.Rgba(color), this.Rounding);

        if (selected)
        {
            Vector2 glyph = ImGui.CalcTextSize("\uF00C");
            // The glyph color is chosen against the swatch color so it stays readable.
            draw.AddText(Units.Snap(position + (size - glyph) * 0.5f), Palette.Contrast(color), "\uF00C");
        }

        if (focused || hovered)
        {
            Vector2 inflate = new(this.Ring);
            // The ring sits Ring outside the swatch, and its rounding grows by the same amount to
            // keep the corners concentric. Focus draws it opaque white and hover half-transparent.
            draw.AddRect(position - inflate, position + size + inflate, focused ? Palette.White : Palette.FaintWhite, this.Rounding + this.Ring, ImDrawFlags.None, this.RingStroke);

            this.Hint(hint);
        }

        return clicked;
    }
}
