using System;
using System.Collections.Generic;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Navigation;
using ZalriVel.UI.BigPicture.Glyphs;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Style;
using ZalriVel.UI.BigPicture.Tabs;

namespace ZalriVel.UI.BigPicture.Shell;

/// <summary>
/// The body of the big-picture menu: an optional pages panel and the content box filling
/// the rest. Page views draw into Content.
/// </summary>
public class ShellBody
{
    public ShellNavigation Navigation { get; }
    public Vector2 Size { get; private set; }

    readonly MenuInput _input;
    readonly RailList _pages;
    float _used;
    const ImGuiWindowFlags ListFlags = ImGuiWindowFlags.NoScrollbar | ImGuiWindowFlags.NoNav;

    public ShellBody(ShellNavigation navigation, MenuInput input)
    {
        Navigation = navigation;
        _input = input;
        _pages = new RailList("page", _input);
    }

    /// <summary>
    /// Claims the whole body as one child without nav, then lets the current tab draw into it.
    /// </summary>
    public virtual void Draw(Vector2 size)
    {
        Size = size;
        // Cleared every frame so Content takes the full width when the tab draws no page list.
        _used = 0f;

        ImGui.BeginChild("##bp-body", size, ImGuiChildFlags.None, ImGuiWindowFlags.NoNav);
        Navigation.Current.Draw(this);
        ImGui.EndChild();
    }

    /// <summary>
    /// The tab's own pages beside the content pane. Returns the page just chosen, -1 when
    /// nothing committed this frame.
    /// </summary>
    public virtual int PageList(IReadOnlyList<RailItem> items, int selected)
    {
        FocusController focus = Navigation.Focus;
        float pad = Metrics.PanelPadding;
        float width = Metrics.PageListWidth(Size.X);

        ImGui.PushStyleVar(ImGuiStyleVar.WindowPadding, new Vector2(pad, pad));
        // SetNextWindowFocus applies to the next window begun, so it has to come before
        // BeginChild.
        if (focus.Claims(ShellFocus.Pages))
            ImGui.SetNextWindowFocus();

        ImGui.BeginChild("##bp-pages", new Vector2(width, Size.Y), ImGuiChildFlags.AlwaysUseWindowPadding, ListFlags);
        // Called inside the child so the focus check sees the pages window.
        focus.Track(ShellFocus.Pages);
        ImGui.PopStyleVar();

        int committed = _pages.Draw(items, selected, focus.Area == ShellFocus.Pages);

        ImGui.EndChild();
        // Content reads this width, so PageList has to run before Content in the same frame.
        _used = width;
        return committed;
    }

    /// <summary>
    /// The focusable content window for the current tab's page, filling what the pages
    /// panel left and scrollable by dragging.
    /// </summary>
    public virtual void Content(string id, Action draw)
    {
        FocusController focus = Navigation.Focus;
        float pad = Metrics.ContentPadding;

        // Puts the content to the right of the pages panel, with no gap.
        if (_used > 0)
            ImGui.SameLine(0, 0);

        ImGui.PushStyleVar(ImGuiStyleVar.WindowPadding, new Vector2(pad, pad));
        // The claim is asked before BeginChild for the same reason as in PageList.
        if (focus.Claims(ShellFocus.Content))
            ImGui.SetNextWindowFocus();

        ImGui.BeginChild(id, new Vector2(Size.X - _used, Size.Y), ImGuiChildFlags.AlwaysUseWindowPadding,
            ImGuiWindowFlags.NoScrollbar);
        focus.Track(ShellFocus.Content);
        ImGui.PopStyleVar();

        // The nav cursor shows while the content holds focus; a click inside moves focus here.
        if (focus.Area == ShellFocus.Content)
            _input.ShowCursor();
        else if (ImGui.IsWindowHovered() && ImGui.IsMouseClicked(ImGuiMouseButton.Left))
            focus.Move(ShellFocus.Content);

        bool dragging = DragScroll.Begin();
        draw();
        DragScroll.End(dragging);

        // Asked after the page's items exist, so the primed press has something to land on.
        if (focus.TakePrime(ShellFocus.Content))
            _input.PrimeSelection();
        ImGui.EndChild();
    }
}
