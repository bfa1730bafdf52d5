using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Animations;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Components.Widgets;

/// <summary>
/// Captures the bounds and size of a drawn row.
/// </summary>
public readonly record struct RowBounds(Vector2 Min, Vector2 Max)
{
    /// <summary>
    /// Size of the row.
    /// </summary>
    public Vector2 Size => this.Max - this.Min;

    /// <summary>
    /// Width of the row.
    /// </summary>
    public float Width => this.Max.X - this.Min.X;

    /// <summary>
    /// Height of the row.
    /// </summary>
    public float Height => this.Max.Y - this.Min.Y;
}

/// <summary>
/// Widget that displays a basic menu row.
/// </summary>
public class RowWidget(WidgetSet widgets) : Widget(widgets)
{
    /// <summary>
    /// Drawn height in the standard spacing.
    /// </summary>
    public virtual float Height => Units.Px(46f);

    /// <summary>
    /// Inset between row's edges and the content.
    /// </summary>
    public virtual float Inset => Metrics.Inset;

    /// <summary>
    /// Share of the row consumed by labels.
    /// </summary>
    public virtual float LabelShare => 0.52f;

    /// <summary>
    /// Corner rounding amount in the standard spacing.
    /// </summary>
    public virtual float Rounding => Metrics.Rounding;

    /// <summary>
    /// Distance between successive rows.
    /// </summary>
    public float Pitch => this.Height + ImGui.GetStyle().ItemSpacing.Y;

    /// <summary>
    /// Draws a simple row that can be pressed like a button.
    /// </summary>
    /// <param name="label">
    /// Label to display in the row.
    /// </param>
    /// <param name="hint">
    /// Hint to display when hovering over the row.
    /// </param>
    /// <param name="bounds">
    /// Bounds of the drawn row.
    /// </param>
    /// <param name="enabled">
    /// True if the row is enabled and can be interacted with.
    /// </param>
    /// <returns>
    /// True if the row was pressed, false otherwise.
    /// </returns>
    public virtual bool Press(string label, string? hint, out RowBounds bounds, bool enabled = true)
    {
        // A row spans all the remaining content width.
        Vector2 size = new(ImGui.GetContentRegionAvail().X, this.Height);
        Vector2 position = ImGui.GetCursorScreenPos();

        bounds = new RowBounds(position, position + size);

        if (!enabled)
        {
            ImGui.BeginDisabled();
        }

        // The label is hidden from the button ID's visible part and drawn separately by DrawLabel.
        bool pressed = NavCursor.Button("##row-" + label, size);

        // Item queries refer to the last submitted item, so read them right after the button.
        uint id = ImGui.GetItemID();
        bool focused = this.Focused;
        bool hovered = this.Hovered;

        if (!enabled)
        {
            ImGui.EndDisabled();
        }

        ImDrawListPtr draw = ImGui.GetWindowDrawList();

        // The background is drawn before the label on the same channel, so the label stays on top.
        this.DrawBackground(draw, id, bounds, focused, hovered);
        this.DrawLabel(draw, label, bounds, enabled);

        if (focused || hovered)
        {
            this.Hint(hint!);
        }

        return pressed;
    }

    /// <summary>
    /// Begins a labeled row that hosts an interactive item on its right side.
    /// </summary>
    /// <param name="label">
    /// Label to display in the row.
    /// </param>
    /// <returns>
    /// Bounds of the row, to be passed to <see cref="End"/>.
    /// </returns>
    public virtual RowBounds Begin(string label)
    {
        ImDrawListPtr draw = ImGui.GetWindowDrawList();
        // The label and the hosted item go on channel 1. End draws the background on channel 0
        // once focus is known, and merges. Every Begin needs a matching End.
        draw.ChannelsSplit(2);
        draw.ChannelsSetCurrent(1);

        Vector2 position = ImGui.GetCursorScreenPos();
        RowBounds bounds = new(position, position + new Vector2(ImGui.GetContentRegionAvail().X, this.Height));

        this.DrawLabel(draw, label, bounds, true);

        // With width 600 and share 0.52, the item starts 312 in.
        float column = this.Column(label, bounds.Width);
        // Centers a standard frame height inside the row.
        ImGui.SetCursorScreenPos(Units.Snap(new Vector2(position.X + column, position.Y + (bounds.Height - ImGui.GetFrameHeight()) * 0.5f)));
        // The hosted item fills to the row's right inset.
        ImGui.SetNextItemWidth(bounds.Width - column - this.Inset);
        // Paired with Restore at the start of End.
        NavCursor.Hide();

        return bounds;
    }

    /// <summary>
    /// Ends a labeled row started with <see cref="Begin"/>.
    /// </summary>
    /// <param name="bounds">
    /// Bounds of the row returned by <see cref="Begin"/>.
    /// </param>
    /// <param name="hint">
    /// Hint to display when the row is focused or hovered.
    /// </param>
    public virtual void End(RowBounds bounds, string hint)
    {
        NavCursor.Restore();

        // An item being edited counts as focused even when navigation focus says otherwise.
        bool focused = this.Focused || ImGui.IsItemActive();
        // Mouse hover covers the whole row, not just the hosted item. It only applies when mouse
        // input is in use and this window is hovered.
        bool hovered = this.Hovered || (this.Input.UsesMouse && ImGui.IsWindowHovered() && ImGui.IsMouseHoveringRect(bounds.Min, bounds.Max));

        ImDrawListPtr draw = ImGui.GetWindowDrawList();
        draw.ChannelsSetCurrent(0);
        // The glow is keyed to the hosted item, the last item submitted.
        this.DrawBackground(draw, ImGui.GetItemID(), bounds, focused, hovered);
        draw.ChannelsMerge();

        if (focused || hovered)
        {
            this.Hint(hint);
        }

        // The hosted item may be smaller than the row. The Dummy reserves exactly one row height.
        ImGui.SetCursorScreenPos(bounds.Min);
        ImGui.Dummy(bounds.Size);
    }

    /// <summary>
    /// Draws the background for a row.
    /// </summary>
    /// <param name="draw">
    /// Draw list to draw to.
    /// </param>
    /// <param name="id">
    /// Identifier for animating the background based on focus and hover.
    /// </param>
    /// <param name="bounds">
    /// Bounds of the background to draw.
    /// </param>
    /// <param name="focused">
    /// True if focused, false otherwise.
    /// </param>
    /// <param name="hovered">
    ///  True if hovered, false otherwise.
    /// </param>
    public virtual void DrawBackground(ImDrawListPtr draw, uint id, RowBounds bounds, bool focused, bool hovered)
    {
        float amount = RowGlow.Update(id, focused, hovered);
        // Nothing is drawn once the glow has fully faded.
        if (amount <= 0f)
        {
            return;
        }

        Vector4 color = Palette.Glow;
        // Only alpha scales. A glow alpha of 0.2 at the steady hover amount of 0.7 gives 0.14.
        color.W = Palette.Glow.W * amount;
        draw.AddRectFilled(bounds.Min, bounds.Max, Units.Rgba(color), this.Rounding);
    }

    /// <summary>
    /// Draws the label for the row.
    /// </summary>
    /// <param name="draw">
    /// Draw list to draw to.
    /// </param>
    /// <param name="label">
    /// Label to display in the row.
    /// </param>
    /// <param name="bounds">
    /// Bounds of the label to draw.
    /// </param>
    /// <param name="enabled">
    /// True if the widget containing this label is enabled and can be interacted with, otherwise
    /// this will draw the label as muted.
    /// </param>
    public virtual void DrawLabel(ImDrawListPtr draw, string label, RowBounds bounds, bool enabled)
    {
        string visible = Labels.Visible(label);
        if (visible.Length == 0)
        {
            // A label with nothing visible draws no text.
            return;
        }

        float y = bounds.Min.Y + (bounds.Height - ImGui.GetFontSize()) * 0.5f;
        draw.AddText(Units.Snap(new Vector2(bounds.Min.X + this.Inset, y)), Palette.Ink(enabled), visible);
    }

    /// <summary>
    /// Draws a check mark at the end of a labeled row.
    /// </summary>
    /// <param name="bounds">
    /// Bounds of the labeled row to draw at.
    /// </param>
    public virtual void DrawCheck(RowBounds bounds)
    {
        Vector2 size = ImGui.CalcTextSize("\uF00C");
        ImGui.GetWindowDrawList().AddText(this.Trailing(bounds, size), Palette.Accent, "\uF00C");
    }

    /// <summary>
    /// Gets the column width for a labeled widget.
    /// </summary>
    /// <param name="label">
    /// Label of the widget.
    /// </param>
    /// <param name="width">
    /// Width of the widget.
    /// </param>
    /// <returns>
    /// Columnar width for the widget.
    /// </returns>
    public virtual float Column(string label, float width)
    {
        // Without a visible label, the item starts at the inset instead of taking the label share.
        return Labels.Visible(label).Length == 0 ? this.Inset : MathF.Round(width * this.LabelShare);
    }

    /// <summary>
    /// Gets the top-left position for a widget drawn on the right side of a row.
    /// </summary>
    /// <param name="bounds">
    /// Bounds of the parent row.
    /// </param>
    /// <param name="size">
    /// Size of the widget to draw.
    /// </param>
    /// <returns>
    /// Position of the widget.
    /// </returns>
    public Vector2 Trailing(RowBounds bounds, Vector2 size)
    {
        // Right-aligned at the inset and vertically centered. A size 30 box in a row spanning x 0
        // to 600, with inset 16, lands at x 554.
        return Units.Snap(new Vector2(bounds.Max.X - this.Inset - size.X, (bounds.Min.Y + bounds.Max.Y - size.Y) * 0.5f));
    }
}
