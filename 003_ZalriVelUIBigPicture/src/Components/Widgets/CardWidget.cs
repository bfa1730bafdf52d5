/*
 * Draws one card as a row: an icon at the left, a status dot and title, an optional meta line and
 * wrapped description, an optional switch, and a strip of square action buttons at the right edge.
 * Draw first measures the layout, then records the content on draw-list channel 1, and only
 * afterwards records the card fill and glow on channel 0. This puts the background beneath content
 * whose focus state is only known once that content exists. DrawText and DrawAction are the
 * overridable steps Draw calls for the text block and for each button.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Components.Widgets;

/// <summary>
/// Widget displaying a single informational <see cref="Card"/>.
/// </summary>
public class CardWidget(WidgetSet widgets) : Widget(widgets)
{
    private const string MetaSeparator = "  -  ";
    private const float DisabledAlpha = 0.55f;

    /// <summary>
    /// Size of the leading icon.
    /// </summary>
    public virtual float IconSize => Units.Px(64f);

    /// <summary>
    /// Padding between the card edge and its content.
    /// </summary>
    public virtual float Padding => Units.Px(14f);

    /// <summary>
    /// Size of an action button.
    /// </summary>
    public virtual float ActionSize => Units.Px(44f);

    /// <summary>
    /// Spacing between action buttons.
    /// </summary>
    public virtual float ActionGap => Units.Px(6f);

    /// <summary>
    /// Spacing between the icon and the text.
    /// </summary>
    public virtual float IconGap => Units.Px(16f);

    /// <summary>
    /// Radius of the status indicator.
    /// </summary>
    public virtual float StatusDot => Units.Px(4f);

    /// <summary>
    /// Spacing between the status indicator and the title text.
    /// </summary>
    public virtual float TitleGap => Units.Px(8f);

    /// <summary>
    /// Corner rounding amount.
    /// </summary>
    public virtual float Rounding => Units.Px(12f);

    /// <summary>
    /// Draws a card.
    /// </summary>
    /// <param name="id">
    /// Unique identifier for the card.
    /// </param>
    /// <param name="card">
    /// Specification of the card to draw.
    /// </param>
    /// <returns>
    /// Results related to how the card was interacted with.
    /// </returns>
    public virtual CardResult Draw(string id, Card card)
    {
        ImGui.PushID(id);
        ImDrawListPtr draw = ImGui.GetWindowDrawList();
        Vector2 origin = ImGui.GetCursorScreenPos();
        float width = ImGui.GetContentRegionAvail().X;
        float pad = this.Padding;
        float icon = this.IconSize;
        float actionSize = this.ActionSize;
        float actionGap = this.ActionGap;
        Vector2 toggleSize = this.Widgets.Switch.Size;

        // Each button takes its size plus a gap, and the last gap is swapped for padding. For
        // example, two actions at sizes 44, gap 6 and pad 14 give 2 * 50 + 14 - 6 = 108. With no
        // actions the strip is 0 and the face spans the whole width.
        float actions = card.Actions.Length * (actionSize + actionGap) + (card.Actions.Length != 0 ? pad - actionGap : 0f);
        float face = width - actions;
        float left = origin.X + pad + icon + this.IconGap;
        // The description wraps between the text's left edge and the face's right padding, and
        // also leaves room for the switch plus one more padding when the card toggles.
        float wrap = origin.X + face - left - pad - (card.CanToggle ? toggleSize.X + pad : 0f);

        float line = ImGui.GetTextLineHeightWithSpacing();
        // Meta and tags that are empty are dropped, so an all-empty set yields no meta line at
        // all.
        string meta = string.Join(MetaSeparator, card.Tags.Prepend(card.Meta).Where(t => t.Length > 0));
        string body = string.IsNullOrWhiteSpace(card.Description) ? "" : card.Description;
        // The text block is the title line, plus one meta line if present, plus the wrapped
        // description height.
        float lines = line * (meta.Length > 0 ? 2f : 1f) + (body.Length > 0 ? ImGui.CalcTextSize(body, false, wrap).Y : 0f);
        // Icon and text are both centred vertically inside this height.
        float height = MathF.Max(icon, lines) + pad * 2f;
        RowBounds bounds = new(origin, origin + new Vector2(width, height));

        // Content goes on channel 1 and the background on channel 0 later, so the background
        // renders underneath even though it is recorded last.
        draw.ChannelsSplit(2);
        draw.ChannelsSetCurrent(1);

        // The face button covers everything except the action strip, and its item ID keys the glow
        // animation.
        bool pressed = NavCursor.Button("##main", new Vector2(face, height));
        uint faceId = ImGui.GetItemID();
        bool focused = this.Focused;
        bool hovered = this.Hovered;
        // ToggleTip wins over StatusTip, and a lit action replaces either one further down.
        string? hint = (focused || hovered) ? (card.ToggleTip ?? card.StatusTip) : null;

        if (!card.Enabled)
        {
            // Only the icon and text are dimmed to 0.55 of the current alpha; the switch and
            // buttons are drawn after the pop.
            ImGui.PushStyleVar(ImGuiStyleVar.Alpha, ImGui.GetStyle().Alpha * DisabledAlpha);
        }

        ImGui.SetCursorScreenPos(Units.Snap(new Vector2(origin.X + pad, origin.Y + (height - icon) * 0.5f)));
        card.Icon?.Invoke(icon);

        this.DrawText(draw, card, left, MathF.Round(origin.Y + (height - lines) * 0.5f), line, meta, body, wrap);

        if (!card.Enabled)
        {
            ImGui.PopStyleVar();
        }

        int clicked = -1;
        if (card.CanToggle)
        {
            Vector2 position = Units.Snap(new Vector2(origin.X + face - pad - toggleSize.X, (origin.Y + bounds.Max.Y - toggleSize.Y) * 0.5f));
            // The switch shows card.Enabled as its on state.
            this.Widgets.Switch.Draw(draw, position, ImGui.GetID("##knob"), card.Enabled);
        }

        // Without a switch, pressing the face counts as pressing the first action.
        if (!card.CanToggle && pressed && card.Actions.Length != 0)
        {
            clicked = 0;
        }

        for (int index = 0; index < card.Actions.Length; index++)
        {
            Vector2 position = Units.Snap(new Vector2(origin.X + face + index * (actionSize + actionGap), (origin.Y + bounds.Max.Y - actionSize) * 0.5f));
            // If several buttons report a click, the highest index wins.
            if (this.DrawAction(draw, card, index, position, out bool lit))
            {
                clicked = index;
            }

            if (lit)
            {
                // Focus or hover on any action lights the whole card background.
                focused |= this.Focused;
                hovered |= this.Hovered;
                hint = card.Actions[index].Item2;
            }
        }

        // The background is now drawn under the content, and the channels are merged.
        draw.ChannelsSetCurrent(0);
        draw.AddRectFilled(bounds.Min, bounds.Max, Units.Rgba(Palette.Card), this.Rounding);
        this.Widgets.Row.DrawBackground(draw, faceId, bounds, focused, hovered);
        draw.ChannelsMerge();

        if (hint is not null && hint.Length > 0)
        {
            this.Hint(hint);
        }

        // Everything above was placed at absolute positions, so a Dummy reserves the card's bounds
        // in the layout.
        ImGui.SetCursorScreenPos(origin);
        ImGui.Dummy(bounds.Size);

        if (card.Footer is { } footer)
        {
            ImGui.Indent(pad);
            footer();
            ImGui.Unindent(pad);
        }

        ImGui.PopID();

        // A face press is reported as a toggle only on toggle cards; clicked is -1 when no action
        // fired.
        return new CardResult(card.CanToggle && pressed, clicked, false, false);
    }

    /// <summary>
    /// Draws the card's icon, title, meta and description.
    /// </summary>
    protected virtual void DrawText(ImDrawListPtr draw, Card card, float left, float y, float line, string meta, string text, float wrap)
    {
        float radius = this.StatusDot;
        // The dot sits on the vertical middle of the title line.
        draw.AddCircleFilled(new Vector2(left + radius, y + ImGui.GetFontSize() * 0.5f), radius, Units.Rgba(card.Status));
        draw.AddText(Units.Snap(new Vector2(left + radius * 2f + this.TitleGap, y)), Palette.Text, card.Title);
        y += line;

        if (meta.Length > 0)
        {
            draw.AddText(Units.Snap(new Vector2(left, y)), Palette.Muted, meta);
            y += line;
        }

        if (text.Length > 0)
        {
            ImGuiUtils.AddText(draw, ImGui.GetFont(), ImGui.GetFontSize(), Units.Snap(new Vector2(left, y)), Palette.Muted, text, wrap);
        }
    }

    /// <summary>
    /// Draws an action button.
    /// </summary>
    /// <returns>
    /// True if the button was clicked.
    /// </returns>
    protected virtual bool DrawAction(ImDrawListPtr draw, Card card, int index, Vector2 pos, out bool lit)
    {
        (string label, string tip, bool accent) action = card.Actions[index];
        Vector2 size = new(this.ActionSize, this.ActionSize);
        ImGui.SetCursorScreenPos(pos);
        bool clicked = NavCursor.Button($"##act{index}", size);
        // Reads focus and hover of the button just submitted.
        lit = this.Focused || this.Hovered;

        if (lit)
        {
            draw.AddRectFilled(pos, pos + size, Units.Rgba(Theme.Accent), Metrics.Rounding);
        }

        Vector2 glyph = ImGui.CalcTextSize(action.label);
        draw.AddText(Units.Snap(pos + (size - glyph) * 0.5f), action.accent ? Palette.Accent : Palette.Ink(lit), action.label);

        return clicked;
    }
}
