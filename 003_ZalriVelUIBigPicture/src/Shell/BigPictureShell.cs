using System;
using System.Collections.Generic;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Animations;
using ZalriVel.UI.BigPicture.Components;
using ZalriVel.UI.BigPicture.Glyphs;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Navigation;
using ZalriVel.UI.BigPicture.Style;
using ZalriVel.UI.BigPicture.Tabs;

namespace ZalriVel.UI.BigPicture.Shell;

/// <summary>
/// The Big Picture shell: a backdrop dims the game running behind it, with the rail
/// column's list pinned left and the active Tab's content filling the right. Tab focus
/// moves between the regions with Left and Right.
/// </summary>
public class BigPictureShell
{
    /// <summary>
    /// NoNavInputs and NoNavFocus leave focus to ShellNavigation rather than ImGui's nav.
    /// NoBringToFrontOnFocus keeps this full-screen window beneath popups.
    /// </summary>
    private const ImGuiWindowFlags RootFlags =
        ImGuiWindowFlags.NoTitleBar
        | ImGuiWindowFlags.NoResize
        | ImGuiWindowFlags.NoMove
        | ImGuiWindowFlags.NoScrollWithMouse
        | ImGuiWindowFlags.NoCollapse
        | ImGuiWindowFlags.NoSavedSettings
        | ImGuiWindowFlags.NoNavInputs
        | ImGuiWindowFlags.NoNavFocus
        | ImGuiWindowFlags.NoScrollbar
        | ImGuiWindowFlags.NoDocking
        | ImGuiWindowFlags.NoBringToFrontOnFocus;

    private const ImGuiWindowFlags RailFlags =
        ImGuiWindowFlags.NoScrollbar
        | ImGuiWindowFlags.NoNavInputs
        | ImGuiWindowFlags.NoNavFocus;

    private ShellNavigation _navigation;
    private MenuInput _input;
    private HintChannel _hints;
    private readonly RailList _rail;
    private readonly List<RailItem> _items;
    private readonly ShellFade _fade;

    /// <summary>Wires in the navigation and the hint channel.</summary>
    public BigPictureShell(ShellNavigation navigation, MenuInput input, HintChannel hints)
    {
        _navigation = navigation;
        _input = input;
        _hints = hints;
        _rail = new RailList("rail", _input);
        _items = new List<RailItem>();
        _fade = new ShellFade();
        Body = new ShellBody(_navigation, _input);
        Keys = new KeyLegend(_input);
    }

    /// <summary>The content column's driver.</summary>
    protected ShellBody Body { get; set; }

    /// <summary>The foot's key legend.</summary>
    protected KeyLegend Keys { get; set; }

    /// <summary>Restarts the shell's fade-in.</summary>
    public virtual void Reset() => _fade.Restart();

    /// <summary>Draws the shell for the current frame.</summary>
    public virtual void Draw()
    {
        // Navigation settles before anything draws, and hints are cleared so only this frame's
        // hints show. BeginFrame must run before any region calls Track.
        _navigation.Refresh();
        _navigation.Update();
        _hints.Clear();
        _navigation.Focus.BeginFrame(PopupManager.AnyOpen);

        var viewport = ImGui.GetMainViewport();
        ImGui.SetNextWindowPos(viewport.Pos);
        ImGui.SetNextWindowSize(viewport.Size);
        ImGui.SetNextWindowViewport(viewport.ID);
        // Five vars and two colours are pushed here, matched by the pops after End.
        ImGui.PushStyleVar(ImGuiStyleVar.Alpha, _fade.Update());
        ImGui.PushStyleVar(ImGuiStyleVar.WindowPadding, Vector2.Zero);
        ImGui.PushStyleVar(ImGuiStyleVar.WindowBorderSize, 0f);
        ImGui.PushStyleVar(ImGuiStyleVar.WindowRounding, 0f);
        ImGui.PushStyleVar(ImGuiStyleVar.ChildBorderSize, 0f);

        // While the current tab shows the game, only the rail draws and the backdrop stays clear.
        var overGame = _navigation.Current.ShowsGame;
        ImGui.PushStyleColor(ImGuiCol.WindowBg, overGame ? Vector4.Zero : Palette.Backdrop);
        ImGui.PushStyleColor(ImGuiCol.ChildBg, Vector4.Zero);

        ImGui.Begin("##bp-shell", RootFlags);
        var footer = Metrics.Footer;
        var left = Metrics.RailWidth(viewport.Size.X);
        DrawRail(new Vector2(left, viewport.Size.Y), footer);
        // Over the game only the rail draws, so no body or hint covers it.
        if (!overGame)
        {
            // A zero offset and spacing put the body flush against the rail.
            ImGui.SameLine(0f, 0f);
            // The body stops above the footer strip, where the hint line draws.
            Body.Draw(new Vector2(viewport.Size.X - left, viewport.Size.Y - footer));
            DrawHint(left, viewport.Size.Y, footer);
        }

        ToastNotifications.Draw();
        ImGui.End();

        ImGui.PopStyleColor(2);
        ImGui.PopStyleVar(5);
        // EndFrame runs after all regions have tracked focus. Popups, a busy widget or mouse use
        // are passed in as holding input this frame.
        _navigation.Focus.EndFrame(PopupManager.AnyOpen || _input.WidgetBusy || _input.UsesMouse);
        // Flush comes last so deferred actions, such as a clicked tab opening, change navigation
        // only after the frame has drawn.
        _navigation.Flush();
    }

    /// <summary>The tab column: header, and the tabs with the key legend pinned to the foot.</summary>
    protected virtual void DrawRail(Vector2 size, float footer)
    {
        var focus = _navigation.Focus;
        var padding = Metrics.PanelPadding;
        ImGui.PushStyleVar(ImGuiStyleVar.WindowPadding, new Vector2(padding, padding));
        ImGui.PushStyleColor(ImGuiCol.ChildBg, Palette.Panel);
        // SetNextWindowFocus applies to the next Begin, so it must come before BeginChild.
        if (focus.Claims(ShellFocus.Rail))
        {
            ImGui.SetNextWindowFocus();
        }

        ImGui.BeginChild("##bp-rail", size, ImGuiChildFlags.AlwaysUseWindowPadding, RailFlags);
        focus.Track(ShellFocus.Rail);
        // Padding and background are taken at BeginChild, so they are popped at once to keep them
        // off the nested children.
        ImGui.PopStyleColor();
        ImGui.PopStyleVar();

        ShellHeader.Draw();
        ImGui.Dummy(new Vector2(0f, padding));

        // The tabs fill the column above the pinned key legend.
        ImGui.BeginChild(
            "##bp-rail-list",
            new Vector2(0f, size.Y - ImGui.GetCursorPosY() - footer),
            ImGuiChildFlags.None,
            RailFlags);
        // The list child's height is the rail height less what the header used and the footer.
        DrawTabs();
        ImGui.EndChild();
        DrawKeys(size.Y, footer, padding);
        ImGui.EndChild();
    }

    /// <summary>The rail's Tab entries.</summary>
    protected virtual void DrawTabs()
    {
        _items.Clear();
        foreach (var tab in _navigation.Tabs)
            _items.Add(new RailItem(tab.Icon, tab.Label, tab.Danger));
        var clicked = _rail.Draw(
            _items,
            _navigation.Index,
            _navigation.Focus.Area == ShellFocus.Rail);
        // A negative value means no row was clicked. Opening is deferred until Flush.
        if (clicked >= 0)
        {
            var tab = clicked;
            _navigation.Defer(() => Open(tab));
        }
    }

    /// <summary>Opens a clicked tab and takes the focus back.</summary>
    protected virtual void Open(int tab)
    {
        _navigation.Select(tab);
        _navigation.Focus.Move(ShellFocus.Rail);
        _navigation.Activate();
    }

    /// <summary>The foot's key legend.</summary>
    protected virtual void DrawKeys(float height, float footer, float inset)
    {
        var origin = ImGui.GetWindowPos();
        var onRail = _navigation.Focus.Area == ShellFocus.Rail;
        // The labels follow the focus area: on the rail, accept opens and back resumes.
        var accept = Localization.T(onRail ? "big_picture.keys.open" : "big_picture.keys.select");
        var back = Localization.T(onRail ? "big_picture.keys.resume" : "big_picture.keys.back");
        Keys.Draw(
            new Vector2(
                origin.X + inset,
                origin.Y + height - footer + (footer - ImGui.GetFontSize()) * 0.5f),
            accept,
            back);
    }

    /// <summary>The pinned key-hint line, along the foot under the content column.</summary>
    protected virtual void DrawHint(float left, float height, float footer)
    {
        var hint = _hints.Current;
        if (hint is null)
        {
            return;
        }

        var origin = ImGui.GetWindowPos();
        // This centres the hint in the footer strip. A 48px footer and a 16px font leave 16px
        // above the text.
        var y = origin.Y + height - footer + (footer - ImGui.GetFontSize()) * 0.5f;
        ImGui.GetWindowDrawList().AddText(
            Units.Snap(new Vector2(origin.X + left + Metrics.ContentPadding, y)),
            Palette.Muted,
            hint);
    }
}
