using System;
using System.Collections.Generic;
using ZalriVel.UI.BigPicture.Navigation;
using ZalriVel.UI.BigPicture.Shell;

namespace ZalriVel.UI.BigPicture.Tabs;

/// <summary>
/// A tab whose pages list beside the content: accepting it moves focus onto the pages, and
/// the selected page draws in the content.
/// </summary>
public class PagedTab : ShellTab
{
    private readonly Func<IReadOnlyList<ShellPage>> _source;
    private readonly List<RailItem> _items = new();
    private IReadOnlyList<ShellPage> _pages = Array.Empty<ShellPage>();
    private int _index;
    private string? _selected;
    private string? _entered;

    public PagedTab(string id, string icon, string labelKey, Func<IReadOnlyList<ShellPage>> pages)
        : base(id, icon, labelKey, false)
    {
        _source = pages;
    }

    public override bool HasPages => _pages.Count > 0;

    /// <summary>Reads the pages again, keeping the selected page by id when it is still there.</summary>
    public override void Refresh()
    {
        _pages = _source();
        int kept = -1;
        for (int i = 0; i < _pages.Count; i++)
            if (_pages[i].Id == _selected)
                kept = i;
        _index = kept >= 0 ? kept : Math.Clamp(_index, 0, Math.Max(0, _pages.Count - 1));
        _selected = HasPages ? _pages[_index].Id : null;
    }

    /// <summary>The next visit enters its page again.</summary>
    public override void Leave() => _entered = null;

    public override void Activate(ShellNavigation navigation)
    {
        if (HasPages)
            navigation.Focus.Move(ShellFocus.Pages);
    }

    public override void MovePage(int delta)
    {
        if (!HasPages)
            return;
        _index = Math.Clamp(_index + delta, 0, _pages.Count - 1);
        _selected = _pages[_index].Id;
    }

    public override void Draw(ShellBody body)
    {
        if (!HasPages)
            return;

        _items.Clear();
        foreach (var page in _pages)
            _items.Add(new RailItem(page.Icon, page.Title));
        int clicked = body.PageList(_items, _index);
        if (clicked >= 0)
        {
            _index = clicked;
            _selected = _pages[clicked].Id;
            body.Navigation.Focus.Move(ShellFocus.Pages);
        }

        var current = _pages[_index];
        // A page is entered once each time it becomes the one shown.
        if (_entered != current.Id)
        {
            _entered = current.Id;
            current.Enter?.Invoke();
        }
        body.Content("##bp-page-" + current.Id, current.Draw);
    }
}
