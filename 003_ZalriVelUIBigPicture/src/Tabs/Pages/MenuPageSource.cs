using System;
using System.Collections.Generic;

namespace ZalriVel.UI.BigPicture.Tabs.Pages;

/// <summary>Turns a menu subtree into the pages its tab navigates.</summary>
public static class MenuPageSource
{
    /// <summary>Flattens leaves into pages and submenus into pages of their own.</summary>
    public static IReadOnlyList<ShellPage> Pages(MenuNode menu)
    {
        var pages = new List<ShellPage>();
        foreach (var entry in menu.Entries)
        {
            if (entry is MenuNode sub)
            {
                AddSubmenu(pages, sub);
                continue;
            }

            if (entry is not MenuItemEntry item)
                continue;
            // A null Enabled means always shown; only an explicit false hides the item.
            if (item.Enabled?.Invoke() == false)
                continue;

            // An item's own screen is its whole page; otherwise the item draws itself.
            pages.Add(Embedded(item) ?? Page(item.LabelKey, item.Draw));
        }

        return pages;
    }

    /// <summary>A top-level page.</summary>
    public static ShellPage Page(string labelKey, Action draw, Action? enter = null) =>
        new(labelKey, Localization.T(labelKey), ShellCatalog.IconFor(labelKey, ShellCatalog.DefaultPageIcon), draw, enter);

    /// <summary>A submenu's embedded children as pages of their own, followed by a page for its remaining rows.</summary>
    private static void AddSubmenu(List<ShellPage> pages, MenuNode menu)
    {
        var rows = new List<MenuEntry>();
        foreach (var child in menu.Entries)
        {
            // Embedded children are lifted out as pages of their own, ahead of the submenu's row
            // page.
            if (child is MenuItemEntry item && Embedded(item) is { } page)
            {
                pages.Add(page);
                continue;
            }

            rows.Add(child);
        }

        // A submenu whose children are all embedded adds no row page.
        if (rows.Count == 0)
            return;

        pages.Add(Page(menu.LabelKey, () =>
        {
            foreach (var child in rows)
                child.Draw();
        }));
    }

    private static ShellPage? Embedded(MenuItemEntry item)
    {
        // Screen takes precedence over Panel. Both factories run on every call to Pages.
        var screen = item.Screen?.Invoke();
        if (screen is not null)
            return Page(item.LabelKey, screen.DrawEmbedded, screen.EnterEmbedded);

        // A null Panel, or one that is not an IEmbeddedPanel, returns null so the caller falls
        // back to the item drawing itself.
        if (item.Panel?.Invoke() is not IEmbeddedPanel panel)
            return null;

        return Page(item.LabelKey, panel.DrawContent);
    }
}
