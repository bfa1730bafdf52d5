using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Animations;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Components.Widgets;

/// <summary>
/// Widget for pills.
/// </summary>
public class PillWidget(WidgetSet widgets) : Widget(widgets)
{
    /// <summary>
    /// Drawn height in the standard spacing.
    /// </summary>
    public virtual float Height => this.Widgets.Row.Height;

    /// <summary>
    /// Rounding amount in the standard spacing.
    /// </summary>
    public virtual float Rounding => Metrics.Rounding;

    /// <summary>
    /// Draws a pill.
    /// </summary>
    /// <param name="label">
    /// Label to display in the pill.
    /// </param>
    /// <param name="width">
    /// Width of the pill.
    /// </param>
    /// <param name="danger">
    /// True if the pill should be styled as a danger pill.
    /// </param>
    /// <param name="enabled">
    /// True if the pill is enabled and can be interacted with.
    /// </param>
    public virtual bool Draw(string label, float width, bool danger, bool enabled)
    {
        Vector2 size = new(width, this.Height);
        Vector2 position = ImGui.GetCursorScreenPos();

        if (!enabled)
        {
            // Only the button is disabled. The glow still updates from its focus and hover.
            ImGui.BeginDisabled();
        }

        // The label is part of the ID, so two pills with the same label in one ID scope collide.
        bool pressed = NavCursor.Button("##pill-" + label, size);
        float amount = RowGlow.Update(ImGui.GetItemID(), this.Focused, this.Hovered);

        if (!enabled)
        {
            ImGui.EndDisabled();
        }

        ImDrawListPtr draw = ImGui.GetWindowDrawList();
        Vector4 rest = danger ? Palette.DangerIdle : Palette.Surface;
        Vector4 full = danger ? Palette.Danger : Theme.Accent;

        // Blends from the resting color to the full color by the glow amount.
        draw.AddRectFilled(position, position + size, Units.Rgba(Vector4.Lerp(rest, full, amount)), this.Rounding);

        Vector2 glyphs = ImGui.CalcTextSize(label);
        draw.AddText(Units.Snap(position + (size - glyphs) * 0.5f), Palette.Ink(enabled), label);

        // A disabled pill never reports a press.
        return pressed && enabled;
    }
}
