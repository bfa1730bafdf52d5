using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>The list-of-cards vocabulary of the popups and panels: header, empty state, icon buttons, cards.</summary>
public static class CardUi
{
    private const string MetaSeparator = "  -  ";

    /// <summary>Edge of an icon button, at the current scale.</summary>
    public static float IconSize => ImGui.GetFrameHeight();

    /// <summary>Edge of a card's icon at scale 1.</summary>
    private const float CardIcon = 48f;

    /// <summary>Draws a card in the interface's look; see <see cref="UiComponents.DrawCard"/>.</summary>
    public static CardResult Draw(string id, Card card) => Ui.Components.DrawCard(id, card);

    /// <summary>A centred title and muted text where a list has nothing to show.</summary>
    public static void Empty(string title, string text)
    {
        ImGui.Dummy(new Vector2(0, ImGui.GetTextLineHeight()));
        UiText.CenteredWrapped(title);
        if (text.Length == 0) return;
        using (ImGuiUtils.Color(ImGuiCol.Text, ImGui.GetStyle().Colors[(int)ImGuiCol.TextDisabled]))
            UiText.CenteredWrapped(text);
    }

    /// <summary>
    /// A square button showing <paramref name="icon"/>, framed only while hovered unless
    /// <paramref name="framed"/>, its glyph in the accent colour when <paramref name="accent"/>.
    /// </summary>
    public static bool IconButton(string id, string icon, string tooltip, bool accent = false, bool framed = false)
    {
        var size = new Vector2(IconSize, IconSize);
        if (!framed) ImGui.PushStyleColor(ImGuiCol.Button, Vector4.Zero);
        if (accent) ImGui.PushStyleColor(ImGuiCol.Text, Theme.AccentText);
        var pressed = ImGui.Button(icon + id, size);
        if (accent) ImGui.PopStyleColor();
        if (!framed) ImGui.PopStyleColor();
        if (tooltip.Length > 0) ImGuiUtils.Tooltip(tooltip);
        return pressed;
    }

    /// <summary>A muted subtitle with icon buttons at the right end of the line.</summary>
    public static void Header(string subtitle, params (string Icon, string Tooltip, Action OnClick)[] actions)
    {
        ImGui.AlignTextToFramePadding();
        ImGuiUtils.TextDisabled(subtitle);
        var spacing = ImGui.GetStyle().ItemSpacing.X;
        var width = actions.Length * IconSize + Math.Max(0, actions.Length - 1) * spacing;
        for (var i = 0; i < actions.Length; i++)
        {
            // The first button is placed against the right edge; the rest follow it.
            if (i == 0) ImGui.SameLine(ImGui.GetWindowContentRegionMax().X - width);
            else ImGui.SameLine();
            if (IconButton("##header" + i, actions[i].Icon, actions[i].Tooltip))
                actions[i].OnClick();
        }
        ImGui.Separator();
    }

    /// <summary>The card in ImGui's own widgets: a bordered box holding the icon, the text, the switch and the actions.</summary>
    internal static CardResult DrawClassic(string id, Card card)
    {
        using var _ = ImGuiUtils.Id(id);
        var style = ImGui.GetStyle();
        var scale = Theme.Scale;
        var icon = CardIcon * scale;
        var origin = ImGui.GetCursorScreenPos();
        var width = ImGui.GetContentRegionAvail().X;
        var pad = style.FramePadding.X * 2;
        var actionsWidth = card.Actions.Length * (IconSize + style.ItemSpacing.X);
        var toggleWidth = card.CanToggle ? ImGui.GetFrameHeight() * 2 : 0;
        var textLeft = pad + icon + style.ItemSpacing.X;
        var wrap = width - textLeft - actionsWidth - toggleWidth - pad;
        var meta = string.Join(MetaSeparator, card.Tags.Prepend(card.Meta).Where(t => t.Length > 0));
        var body = string.IsNullOrWhiteSpace(card.Description) ? "" : card.Description;
        var line = ImGui.GetTextLineHeightWithSpacing();
        var textHeight = line * (meta.Length > 0 ? 2 : 1) + (body.Length > 0 ? ImGui.CalcTextSize(body, false, MathF.Max(wrap, 1)).Y : 0);
        var height = MathF.Max(icon, textHeight) + pad * 2;

        var size = new Vector2(width, height);
        var hovered = ImGui.IsWindowHovered() && ImGui.IsMouseHoveringRect(origin, origin + size);
        var dl = ImGui.GetWindowDrawList();
        dl.AddRectFilled(origin, origin + size, ImGui.GetColorU32(hovered ? ImGuiCol.FrameBgHovered : ImGuiCol.FrameBg), style.FrameRounding);

        using (ImGuiUtils.Style(ImGuiStyleVar.Alpha, style.Alpha * (card.Enabled ? 1f : 0.55f)))
        {
            ImGui.SetCursorScreenPos(origin + new Vector2(pad, (height - icon) * 0.5f));
            card.Icon?.Invoke(icon);

            var y = origin.Y + (height - textHeight) * 0.5f;
            var left = origin.X + textLeft;
            var dot = ImGui.GetFontSize() * 0.25f;
            dl.AddCircleFilled(new Vector2(left + dot, y + ImGui.GetFontSize() * 0.5f), dot, ImGui.ColorConvertFloat4ToU32(card.Status));
            dl.AddText(new Vector2(left + dot * 2 + style.ItemSpacing.X, y), ImGui.GetColorU32(ImGuiCol.Text), card.Title);
            y += line;
            if (meta.Length > 0)
            {
                dl.AddText(new Vector2(left, y), ImGui.GetColorU32(ImGuiCol.TextDisabled), meta);
                y += line;
            }
            if (body.Length > 0)
                ImGuiUtils.AddText(dl, ImGui.GetFont(), ImGui.GetFontSize(), new Vector2(left, y), ImGui.GetColorU32(ImGuiCol.TextDisabled), body, wrap);
        }

        // The switch and the actions are submitted before the face, so they take the clicks over it.
        var toggled = false;
        if (card.CanToggle)
        {
            ImGui.SetCursorScreenPos(new Vector2(origin.X + width - actionsWidth - toggleWidth - pad * 0.5f, origin.Y + (height - ImGui.GetFrameHeight()) * 0.5f));
            var on = card.Enabled;
            toggled = ImGuiUtils.Toggle("##toggle", ref on);
        }

        var action = -1;
        for (var i = 0; i < card.Actions.Length; i++)
        {
            ImGui.SetCursorScreenPos(new Vector2(origin.X + width - pad * 0.5f - (card.Actions.Length - i) * (IconSize + style.ItemSpacing.X) + style.ItemSpacing.X,
                origin.Y + (height - IconSize) * 0.5f));
            if (IconButton("##action" + i, card.Actions[i].Icon, card.Actions[i].Tooltip, card.Actions[i].Pinned))
                action = i;
        }

        // The face covers the whole card and moves the cursor below it.
        ImGui.SetCursorScreenPos(origin);
        var pressed = ImGui.InvisibleButton("##face", size);
        var held = ImGui.IsItemActive();
        if (card.CanToggle) toggled |= pressed;
        // Without a switch, pressing the card is its first action.
        else if (pressed && card.Actions.Length > 0) action = 0;

        var tip = card.CanToggle ? card.ToggleTip ?? card.StatusTip : card.StatusTip;
        if (hovered && !string.IsNullOrEmpty(tip)) ImGui.SetTooltip(tip);

        if (card.Footer is { } footer)
        {
            if (card.FooterSeparator) ImGui.Separator();
            ImGui.Indent(pad);
            footer();
            ImGui.Unindent(pad);
        }
        ImGui.Spacing();
        return new CardResult(toggled, action, hovered, held);
    }
}
