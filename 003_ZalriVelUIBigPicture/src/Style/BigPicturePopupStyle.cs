using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Input;

namespace ZalriVel.UI.BigPicture.Style;

/// <summary>
/// Carries the popup look inside the shell, where the shell draws the popups' title bars:
/// the raised surface's rounding and padding, and buttons in the raised and accent colours.
/// </summary>
public class BigPicturePopupStyle : IPopupStyle
{
    private MenuInput _input;

    // The shell's own close affordance, not an icon glyph: it belongs to no font, so it is
    // two crossed strokes in the text colour.
    private const float CrossInset = 0.34f;

    /// <summary>Records the input whose modality decides the close affordance.</summary>
    public BigPicturePopupStyle(MenuInput input)
    {
        _input = input;
    }

    /// <summary>Height of the title bar.</summary>
    protected virtual float TitleHeight => Units.Px(44);

    /// <summary>Inset of the Shell-drawn title from the window edge.</summary>
    protected virtual float TitleInset => Units.Px(24);

    /// <summary>Edge of the close cross.</summary>
    protected virtual float CloseSize => Units.Px(36);

    /// <summary>Thickness of each close stroke.</summary>
    protected virtual float CrossStroke => Units.Px(2);

    /// <summary>Padding inside the popup.</summary>
    protected virtual Vector2 WindowPadding => Units.Px(24, 14);

    /// <summary>Padding inside any frame drawn in the popup.</summary>
    protected virtual Vector2 FramePadding => Units.Px(14, 9);

    /// <summary>Roomier rows, so a popup's single-line options stay tappable and readable.</summary>
    protected virtual Vector2 ItemSpacing => Units.Px(10, 10);

    /// <inheritdoc/>
    public virtual void Push()
    {
        // Five style vars and three colours are pushed here; Pop must pop exactly those counts.
        ImGui.PushStyleVar(ImGuiStyleVar.WindowRounding, Metrics.PopupRounding);
        ImGui.PushStyleVar(ImGuiStyleVar.WindowBorderSize, 0f);
        ImGui.PushStyleVar(ImGuiStyleVar.WindowPadding, WindowPadding);
        ImGui.PushStyleVar(ImGuiStyleVar.FramePadding, FramePadding);
        ImGui.PushStyleVar(ImGuiStyleVar.ItemSpacing, ItemSpacing);
        ImGui.PushStyleColor(ImGuiCol.Button, Palette.Raised);
        ImGui.PushStyleColor(ImGuiCol.ButtonHovered, Theme.Accent);
        ImGui.PushStyleColor(ImGuiCol.ButtonActive, Theme.Accent);
    }

    /// <inheritdoc/>
    public virtual void Pop()
    {
        // These counts must match Push: 3 colours and 5 vars.
        ImGui.PopStyleColor(3);
        ImGui.PopStyleVar(5);
    }

    /// <summary>
    /// Draws the shell-owned title and, when the popup is closable and the mouse is in use,
    /// the close affordance; returns whether the latter was clicked.
    /// </summary>
    public virtual bool DrawTitle(string title, bool closable)
    {
        var barHeight = TitleHeight;
        var origin = ImGui.GetCursorScreenPos();
        var inset = TitleInset;
        var draw = ImGui.GetWindowDrawList();
        // This centres the text in the bar. With a 44px bar and a 16px font, the text sits 14px
        // below the origin.
        var textY = origin.Y + (barHeight - ImGui.GetFontSize()) * 0.5f;

        draw.AddText(Units.Snap(new Vector2(origin.X + inset, textY)), Palette.Accent, title);

        var closed = false;
        // Only the mouse gets the close cross; keyboard and pad show the title alone.
        if (closable && _input.UsesMouse)
        {
            var size = CloseSize;
            // The cross is right-aligned half an inset from the edge. With width 600, inset 24 and
            // size 36, it starts 552px from the origin.
            var pos = Units.Snap(new Vector2(
                origin.X + ImGui.GetWindowWidth() - inset * 0.5f - size,
                origin.Y + (barHeight - size) * 0.5f));
            closed = DrawClose(draw, pos, size);
        }

        // Step over the bar itself: drawn-over widgets would still take its clicks.
        ImGui.SetCursorScreenPos(new Vector2(origin.X, origin.Y + barHeight));
        // ImGui needs an item after SetCursorScreenPos for the moved cursor to count toward the
        // window's layout.
        ImGui.Dummy(Vector2.Zero);
        return closed;
    }

    /// <summary>Draws the close affordance, filling red under the pointer, and reports a click.</summary>
    protected virtual bool DrawClose(ImDrawListPtr draw, Vector2 pos, float size)
    {
        ImGui.SetCursorScreenPos(pos);
        // The button must be submitted first, because IsItemHovered refers to the last item.
        var clicked = ImGui.InvisibleButton("##close", new Vector2(size, size));
        if (ImGui.IsItemHovered())
            draw.AddRectFilled(pos, pos + new Vector2(size, size), Units.Rgba(Palette.Danger), Metrics.Rounding);

        // With size 36, the inset is about 12.2, so each stroke spans the middle third of the
        // square.
        var inset = size * CrossInset;
        var colour = Palette.Text;
        var weight = CrossStroke;
        draw.AddLine(pos + new Vector2(inset, inset), pos + new Vector2(size - inset, size - inset), colour, weight);
        draw.AddLine(pos + new Vector2(size - inset, inset), pos + new Vector2(inset, size - inset), colour, weight);
        return clicked;
    }
}
