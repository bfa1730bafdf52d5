/*
 * Implements UiComponents with Dear ImGui's stock widgets and the label beside each one. Most
 * controls draw their widget and then pass the optional hint to Hint, which adds a help marker
 * only when a hint is given. Each control returns whether it changed or was pressed this frame.
 * Cards are delegated to CardUi.DrawClassic, and Combo is built on CompactCombo.
 */
using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>The desktop look: Dear ImGui's own widgets with their label beside them.</summary>
public class ClassicComponents : UiComponents
{
    public override bool UsesRows => false;

    public override float SelectableHeight => ImGui.GetTextLineHeightWithSpacing();

    public override bool Selectable(string label, bool selected) => ImGui.Selectable(label, selected);

    public override CardResult DrawCard(string id, Card card) => CardUi.DrawClassic(id, card);

    /// <summary>
    /// The confirm button is greyed out when not enabled and red when danger is set. Cancel is
    /// never disabled.
    /// </summary>
    public override DialogChoice Dialog(string confirm, string? cancel = null, bool danger = false, bool enabled = true)
    {
        ImGui.Spacing();
        var result = DialogChoice.None;
        bool pressed;
        using (ImGuiUtils.Disabled(!enabled))
        {
            // The colour is pushed and popped inside the disabled scope, so the colour stack is
            // balanced before that scope ends.
            if (danger) ImGui.PushStyleColor(ImGuiCol.Button, ImGuiUtils.Red);
            pressed = ImGui.Button(confirm);
            if (danger) ImGui.PopStyleColor();
        }
        // A press reports Confirm only while enabled. With no cancel label, Confirm or None is all
        // this can return.
        if (pressed && enabled) result = DialogChoice.Confirm;
        if (cancel is null) return result;

        ImGui.SameLine();
        // Cancel is drawn after Confirm, so if both report a press in the same frame, Cancel wins.
        if (ImGui.Button(cancel)) result = DialogChoice.Cancel;
        return result;
    }

    public override bool Toggle(string label, ref bool value, string? hint = null)
    {
        var changed = ImGui.Checkbox(label, ref value);
        Hint(hint);
        return changed;
    }

    public override bool Slider(string label, ref int value, int min, int max, string format = "%d", string? hint = null)
    {
        var changed = ImGui.SliderInt(label, ref value, min, max, format);
        Hint(hint);
        return changed;
    }

    public override bool Slider(string label, ref float value, float min, float max, string format = "%.2f", string? hint = null)
    {
        var changed = ImGui.SliderFloat(label, ref value, min, max, format);
        Hint(hint);
        return changed;
    }

    public override bool Combo(string label, string preview, IReadOnlyList<string> items, ref int index, string? hint = null)
    {
        var changed = CompactCombo(label, preview, items, ref index);
        Hint(hint);
        return changed;
    }

    public override bool CompactCombo(string id, string preview, IReadOnlyList<string> items, ref int index)
    {
        // While the combo is closed, nothing is listed and the result is false.
        if (!ImGui.BeginCombo(id, preview)) return false;
        var changed = false;
        for (var i = 0; i < items.Count; i++)
        {
            // The index keeps two equal labels apart.
            if (ImGui.Selectable(items[i] + "##" + i, i == index) && i != index)
            {
                // Picking the item that is already selected does not count as a change.
                index = i;
                changed = true;
            }
            // Marks the current item so it gets focus when the list opens.
            if (i == index) ImGui.SetItemDefaultFocus();
        }
        ImGui.EndCombo();
        return changed;
    }

    public override bool Swatch(string id, Vector4 color, bool selected, string? hint = null)
    {
        var size = ImGui.GetFrameHeight();
        var min = ImGui.GetCursorScreenPos();
        // The invisible button takes up the square and receives the click; the swatch itself is
        // drawn by hand on the draw list.
        var pressed = ImGui.InvisibleButton(id, new Vector2(size, size));
        var dl = ImGui.GetWindowDrawList();
        var rounding = ImGui.GetStyle().FrameRounding;
        // Alpha is forced to 1, so a translucent colour is shown fully opaque.
        dl.AddRectFilled(min, min + new Vector2(size, size), ImGui.ColorConvertFloat4ToU32(color with { W = 1f }), rounding);
        // The chosen swatch is ringed in the text colour, a hovered one in the border colour.
        if (selected || ImGui.IsItemHovered())
            dl.AddRect(min, min + new Vector2(size, size), ImGui.GetColorU32(selected ? ImGuiCol.Text : ImGuiCol.Border), rounding, ImDrawFlags.None, 2f * Theme.Scale);
        // Unlike the other controls, the hint here is a hover tooltip and not a help marker.
        if (hint is not null && ImGui.IsItemHovered()) ImGui.SetTooltip(hint);
        return pressed;
    }

    public override bool ColorEdit(string label, ref Vector3 color) => ImGui.ColorEdit3(label, ref color);

    public override bool Input(string label, ref string value, uint maxLength = 256, string? placeholder = null, string? hint = null)
    {
        if (placeholder is null) ImGui.InputText(label, ref value, maxLength);
        else ImGui.InputTextWithHint(label, placeholder, ref value, maxLength);
        // The value is updated through ref on every keystroke, but a change is reported only when
        // the field loses activity after an edit, for example on Enter or on a click elsewhere.
        var changed = ImGui.IsItemDeactivatedAfterEdit();
        Hint(hint);
        return changed;
    }

    public override bool InputInt(string label, ref int value, string? hint = null)
    {
        var changed = ImGui.InputInt(label, ref value);
        Hint(hint);
        return changed;
    }

    public override bool Button(string label, string? hint = null)
    {
        var pressed = ImGui.Button(label);
        Hint(hint);
        return pressed;
    }

    /// <summary>
    /// Call EndContextMenu only when this returns true, since ImGui's EndPopup must match a
    /// BeginPopup that succeeded.
    /// </summary>
    public override bool BeginContextMenu(string id)
    {
        // Opens on a right click on the item drawn just before.
        ImGui.OpenPopupOnItemClick(id, ImGuiPopupFlags.MouseButtonRight);
        return ImGui.BeginPopup(id);
    }

    public override void EndContextMenu() => ImGui.EndPopup();

    public override void MenuNote(string text) => ImGui.TextDisabled(text);

    /// <summary>
    /// A null shortcut becomes an empty string, which ImGui shows as no shortcut.
    /// </summary>
    public override bool MenuItem(string label, string? shortcut, bool selected, bool enabled)
        => ImGui.MenuItem(label, shortcut ?? "", selected, enabled);

    public override void Text(string text) => ImGui.TextUnformatted(text);

    public override void Section(string title) => ImGuiUtils.Section(title);

    public override void Separator() => ImGui.Separator();

    public override void Note(string text) => ImGuiUtils.Hint(text);

    public override void Hint(string? text)
    {
        if (text is not null) ImGuiUtils.Help(text);
    }
}
