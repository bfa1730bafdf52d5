/*
 * Keeps the tab list built by ShellTabs, the current tab's index and id, and a FocusController
 * that says whether the rail, the pages or the content has focus. Update runs once per frame from
 * MenuInput. The shoulder buttons switch tabs and send focus back to the rail. Otherwise the up,
 * down and accept keys go to the rail or the pages; the content area gets none of them here. Back
 * asks the tab first, then steps focus out one level, and finally calls the resume callback.
 * Actions queued with Defer run only when Flush is called.
 */
using System;
using System.Collections.Generic;
using ZalriVel.UI.BigPicture.Tabs;
using ZalriVel.UI.BigPicture.Input;

namespace ZalriVel.UI.BigPicture.Navigation;

/// <summary>
/// Which tab is current and how focus moves between rail, pages and content.
/// </summary>
public class ShellNavigation
{
    readonly ShellTabs _builder;
    readonly MenuInput _input;
    readonly Action _resume;
    readonly List<Action> _deferred = new();
    IReadOnlyList<ShellTab> _tabs = Array.Empty<ShellTab>();
    string? _selected;

    public ShellNavigation(ShellTabs tabs, MenuInput input, Action resume)
    {
        _builder = tabs;
        _input = input;
        _resume = resume;
    }

    public FocusController Focus { get; } = new();

    public IReadOnlyList<ShellTab> Tabs => _tabs;
    public int Index { get; private set; }
    public ShellTab Current => _tabs[Index];
    public void Refresh()
    {
        _tabs = _builder.Build();
        // The selection is kept by id. If a rebuild moves the selected tab from 2 to 4, Index
        // follows it to 4. If it is gone, the old index is clamped instead: 5 in a list of three
        // gives 2.
        int kept = Find(_selected);
        Index = kept >= 0 ? kept : Math.Clamp(Index, 0, _tabs.Count - 1);
        _selected = Current.Id;
        Current.Refresh();
    }

    /// <summary>Starts again at the first tab with focus on the rail.</summary>
    public void Reset()
    {
        foreach (ShellTab tab in _tabs)
            tab.Leave();

        // The old tabs are told to leave before the list is rebuilt.
        _tabs = _builder.Build();
        Index = 0;
        _selected = Current.Id;
        Current.Refresh();
        Focus.Move(ShellFocus.Rail);
    }
    public void Select(int index)
    {
        index = Math.Clamp(index, 0, _tabs.Count - 1);
        // Clamping makes Down on the last tab land on the same index, so it returns without
        // calling Leave or Refresh.
        if (index == Index)
            return;

        Current.Leave();
        Index = index;
        _selected = Current.Id;
        Current.Refresh();
    }

    public void Activate() => Current.Activate(this);

    /// <summary>Back peels one level at a time: the tab first, then pages, then content, then the shell itself.</summary>
    public void Back()
    {
        // True means the tab handled the back itself.
        if (Current.Back(this))
            return;

        switch (Focus.Area)
        {
            case ShellFocus.Pages:
                Focus.Move(ShellFocus.Rail);
                return;
            case ShellFocus.Content:
                // Back from the content lands on the tab's pages when it has any, else on
                // the rail.
                Focus.Move(Current.HasPages ? ShellFocus.Pages : ShellFocus.Rail);
                return;
        }

        // Reached from the rail, where there is no outer level left.
        Resume();
    }

    public void Resume() => _resume();
    public void Defer(Action action) => _deferred.Add(action);

    /// <summary>Runs the actions deferred since the last flush.</summary>
    public void Flush()
    {
        if (_deferred.Count == 0)
            return;

        // The queue is copied and cleared first, so an action that calls Defer queues for the next
        // flush rather than changing the list mid-loop.
        Action[] pending = _deferred.ToArray();
        _deferred.Clear();
        foreach (Action action in pending)
            action();
    }

    public void Update()
    {
        // While a popup or widget owns the keys, the shell does not react to them too.
        if (PopupManager.AnyOpen || _input.WidgetBusy)
            return;

        if (_input.PreviousTab || _input.NextTab)
        {
            // When both shoulders are pressed, NextTab decides and the step is +1.
            Select(Index + (_input.NextTab ? 1 : -1));
            Focus.Move(ShellFocus.Rail);
            return;
        }

        switch (Focus.Area)
        {
            case ShellFocus.Rail:
                UpdateRail();
                break;
            case ShellFocus.Pages:
                UpdatePages();
                break;
        }
    }

    protected virtual void UpdateRail()
    {
        if (_input.Up)
            Select(Index - 1);
        if (_input.Down)
            Select(Index + 1);
        if (_input.Accept)
            Activate();
    }

    protected virtual void UpdatePages()
    {
        if (_input.Up)
            Current.MovePage(-1);
        if (_input.Down)
            Current.MovePage(1);
        if (_input.Accept)
            Focus.Move(ShellFocus.Content);
    }

    int Find(string? id)
    {
        if (id == null)
            return -1;
        for (int i = 0; i < _tabs.Count; i++)
            if (_tabs[i].Id == id)
                return i;
        return -1;
    }
}
