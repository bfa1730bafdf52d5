/*
 * Maps each UiComponents control onto the shared WidgetSet and raw ImGui calls. Clickable rows go
 * through Widgets.Row.Press. Value controls sit between Widgets.Row.Begin and End around an ImGui
 * control whose label is hidden behind "##". Pickers open popups drawn by Widgets.Picker instead
 * of combo boxes. The only state is _inContextMenu, raised between BeginContextMenu and
 * EndContextMenu, which makes MenuItem close the popup when pressed; Selectable delegates to
 * MenuItem, so it does the same. Text helpers shift the cursor by Widgets.Row.Inset before
 * drawing.
 */
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Components.Widgets;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Components;

/// <summary>Every control is a widget; this type only wires them into <see cref="UiComponents"/>.</summary>
public class BigPictureComponents : UiComponents
{
    public BigPictureComponents(WidgetSet widgets)
    {
        Widgets = widgets;
    }

    public WidgetSet Widgets { get; }

    /// <summary>
    /// True only between a BeginContextMenu that returned true and its EndContextMenu; MenuItem
    /// reads it to decide whether a press also closes the current popup.
    /// </summary>
    private bool _inContextMenu;

    // Layout atoms, written once so every menu relates the same way.
    protected virtual float DialogGap => Units.Px(10);
    protected virtual float DialogTop => Units.Px(8);
    protected virtual float CompactInset => Units.Px(10);
    protected virtual float MenuPadding => Units.Px(12);
    protected virtual Vector2 SectionGap => Units.Px(6, 2);
    protected virtual float SeparatorGap => Units.Px(4);

    public override bool UsesRows => true;
    public override float SelectableHeight => Widgets.Row.Pitch;

    /// <summary>
    /// Selectables reuse menu rows: no shortcut, always enabled, and a check mark when selected, so
    /// a press inside a context menu also closes it.
    /// </summary>
    public override bool Selectable(string label, bool selected)
        => MenuItem(label, null, selected, true);

    public override CardResult DrawCard(string id, Card card) => Widgets.Card.Draw(id, card);

    public override DialogChoice Dialog(string confirm, string? cancel = null, bool danger = false, bool enabled = true)
    {
        ImGui.Dummy(new Vector2(0, DialogTop));
        float gap = DialogGap;
        var pill = Widgets.Pill;
        // With a cancel button, the available width minus the gap is halved and floored to whole
        // pixels; for example, 410 px available and a 10 px gap give two 200 px pills. Without
        // one, the single confirm pill takes the full width.
        float width = cancel is null ? ImGui.GetContentRegionAvail().X : MathF.Floor((ImGui.GetContentRegionAvail().X - gap) * 0.5f);
        if (cancel is null)
        {
            // A single-button dialog can only report Confirm or None.
            return pill.Draw(confirm, width, danger, enabled) ? DialogChoice.Confirm : DialogChoice.None;
        }
        // Both pills are drawn every frame; if both report a press in one frame, the one drawn
        // later overwrites result.
        DialogChoice result = DialogChoice.None;
        // Destructive actions put the safe choice first.
        if (danger)
        {
            // Cancel is always drawn enabled and never in danger style; only the confirm pill
            // takes enabled and danger.
            if (pill.Draw(cancel, width, false, true)) result = DialogChoice.Cancel;
            // SameLine with the gap as spacing keeps the second pill on this line, exactly one gap
            // to the right.
            ImGui.SameLine(0, gap);
            if (pill.Draw(confirm, width, danger: true, enabled)) result = DialogChoice.Confirm;
            return result;
        }
        if (pill.Draw(confirm, width, false, enabled)) result = DialogChoice.Confirm;
        ImGui.SameLine(0, gap);
        if (pill.Draw(cancel, width, false, true)) result = DialogChoice.Cancel;
        return result;
    }

    public override bool Toggle(string label, ref bool value, string? hint = null)
    {
        // The knob gets its own ID built from the label with a "##knob-" prefix, so the switch is
        // keyed per label, apart from the row.
        uint id = ImGui.GetID("##knob-" + label);
        bool pressed = Widgets.Row.Press(label, hint, out var bounds);
        // The value flips on press and the method returns that press, so callers see true exactly
        // on the frame the value changed.
        if (pressed) value = !value;
        // Controls sit at the row's own trailing inset.
        Vector2 at = Widgets.Row.Trailing(bounds, Widgets.Switch.Size);
        Widgets.Switch.Draw(ImGui.GetWindowDrawList(), at, id, value);
        return pressed;
    }

    public override bool Slider(string label, ref int value, int min, int max, string format = "%d", string? hint = null)
    {
        // The native slider is drawn between Row.Begin and Row.End, which share the returned
        // bounds; its label is "##" plus the label, so ImGui draws no text but still keys the item
        // by the label.
        var bounds = Widgets.Row.Begin(label);
        bool changed = ImGui.SliderInt("##" + label, ref value, min, max, format);
        Widgets.Row.End(bounds, hint);
        return changed;
    }

    public override bool Slider(string label, ref float value, float min, float max, string format = "%.2f", string? hint = null)
    {
        var bounds = Widgets.Row.Begin(label);
        bool changed = ImGui.SliderFloat("##" + label, ref value, min, max, format);
        Widgets.Row.End(bounds, hint);
        return changed;
    }

    // Pickers read as values; selection lives in the menu, not in a combo box.
    public override bool Combo(string label, string preview, IReadOnlyList<string> items, ref int index, string? hint = null)
    {
        string popup = "##pick-" + label;
        var row = Widgets.Row;
        // Pressing the row opens the picker popup. The preview is drawn every frame at the value
        // column, and Picker.Draw handles the popup whether or not it was just opened.
        if (row.Press(label, hint, out var bounds))
        {
            ImGui.OpenPopup(popup);
        }
        Widgets.Picker.DrawChoice(preview, bounds.Min.X + row.Column(label, bounds.Width), bounds, row.Inset);
        return Widgets.Picker.Draw(popup, items, ref index);
    }

    public override bool CompactCombo(string id, string preview, IReadOnlyList<string> items, ref int index)
    {
        string popup = "##pick-" + id;
        Vector2 origin = ImGui.GetCursorScreenPos();
        // The bounds are built by hand from the cursor position, the current item width and the
        // frame height, since this combo has no row.
        var bounds = new RowBounds(origin, origin + new Vector2(ImGui.CalcItemWidth(), ImGui.GetFrameHeight()));
        if (NavCursor.Button("##box-" + id, bounds.Size))
        {
            ImGui.OpenPopup(popup);
        }
        var draw = ImGui.GetWindowDrawList();
        draw.AddRectFilled(bounds.Min, bounds.Max, Units.Rgba(Palette.Surface), ImGui.GetStyle().FrameRounding);
        // GetItemID here is the ID of the button just submitted, so the row background follows
        // that button; these draws land after it on the same draw list.
        Widgets.Row.DrawBackground(draw, ImGui.GetItemID(), bounds, Widgets.Input.ItemFocused, Widgets.Input.ItemHovered);
        Widgets.Picker.DrawChoice(preview, bounds.Min.X + CompactInset, bounds, CompactInset);
        return Widgets.Picker.Draw(popup, items, ref index);
    }

    public override bool Swatch(string id, Vector4 color, bool selected, string? hint = null)
        => Widgets.Swatch.Draw(id, color, selected, hint);

    public override bool ColorEdit(string label, ref Vector3 color) => Widgets.Color.Draw(label, ref color);

    public override bool Input(string label, ref string value, uint maxLength = 256, string? placeholder = null, string? hint = null)
    {
        var bounds = Widgets.Row.Begin(label);
        if (placeholder is null) ImGui.InputText("##" + label, ref value, maxLength);
        else ImGui.InputTextWithHint("##" + label, placeholder, ref value, maxLength);
        // A change is reported only on the frame editing ends after an edit, not per keystroke,
        // even though value updates while typing. This call must stay directly after the input
        // call because it reads the last item.
        bool changed = ImGui.IsItemDeactivatedAfterEdit();
        Widgets.Row.End(bounds, hint);
        return changed;
    }

    public override bool InputInt(string label, ref int value, string? hint = null)
    {
        var bounds = Widgets.Row.Begin(label);
        // Unlike Input, InputInt reports every change as it happens, including its step buttons.
        bool changed = ImGui.InputInt("##" + label, ref value);
        Widgets.Row.End(bounds, hint);
        return changed;
    }

    public override bool Button(string label, string? hint = null) => Widgets.Row.Press(label, hint, out _);

    public override bool BeginContextMenu(string id)
    {
        // A height of 0 lets ImGui fit the popup height to its content while the width stays
        // fixed.
        var size = new Vector2(CenteredPopup.Width, 0);
        // When this returns false no popup is open, and EndContextMenu must not be called, since
        // it ends a popup unconditionally.
        if (!CenteredPopup.Begin(id, MenuPadding, ImGuiWindowFlags.NoResize | ImGuiWindowFlags.NoMove, size))
        {
            return false;
        }
        _inContextMenu = true;
        Widgets.Input.ShowCursor();
        return true;
    }

    public override void EndContextMenu()
    {
        _inContextMenu = false;
        ImGui.EndPopup();
    }

    public override void MenuNote(string text)
    {
        Indent();
        ImGui.TextDisabled(text);
    }

    public override bool MenuItem(string label, string? shortcut, bool selected, bool enabled)
    {
        bool pressed = Widgets.Row.Press(label, null, out var bounds, enabled);
        // Inside a context menu a press closes the popup; outside one, the row acts as a plain
        // button.
        if (pressed && _inContextMenu)
        {
            ImGui.CloseCurrentPopup();
        }
        if (selected)
        {
            Widgets.Row.DrawCheck(bounds);
        }
        return pressed;
    }

    public override void Text(string text)
    {
        Indent();
        ImGui.TextUnformatted(text);
    }

    public override void Section(string title)
    {
        // X holds the space above the title and Y the space below it, not horizontal and vertical
        // spacing.
        Vector2 gap = SectionGap;
        ImGui.Dummy(new Vector2(0, gap.X));
        ImGui.PushStyleColor(ImGuiCol.Text, Theme.AccentText);
        ImGui.TextUnformatted(title);
        ImGui.PopStyleColor();
        ImGui.Dummy(new Vector2(0, gap.Y));
    }

    public override void Separator() => ImGui.Dummy(new Vector2(0, SeparatorGap));

    public override void Note(string text)
    {
        Indent();
        // A wrap position of 0 wraps at the right edge of the window's content region.
        ImGui.PushTextWrapPos(0);
        ImGui.TextDisabled(text);
        ImGui.PopTextWrapPos();
    }

    public override void Hint(string? text)
    {
        // A hint shows only while Widgets.Input reports the item hovered or focused; a null hint
        // shows nothing.
        if (text is not null && (Widgets.Input.ItemHovered || Widgets.Input.ItemFocused))
        {
            Widgets.Hints.Show(text);
        }
    }

    /// <summary>
    /// Moves only the cursor X by the row inset, so the next ImGui item is drawn there.
    /// </summary>
    protected void Indent() => ImGui.SetCursorPosX(ImGui.GetCursorPosX() + Widgets.Row.Inset);
}
