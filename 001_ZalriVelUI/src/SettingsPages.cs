using System;
using System.Collections.Generic;
using Hexa.NET.ImGui;

using ZalriVel.UI;

namespace ZalriVel.UI;

/// <summary>Registry of the settings pages.</summary>
/// <remarks>
/// Settings are added at runtime: a feature claims a page by <c>id</c> - creating it if it
/// does not exist - and appends its settings, instead of the popup knowing about every feature.
/// Only the open, selected page is drawn; the popup never builds more of the interface
/// than what is on screen.
/// </remarks>
public static class SettingsPages
{
    // Ids of the pages that exist out of the box.
    public const string Interface = "interface";
    public const string Language = "language";
    public const string Input = "input";
    public const string Display = "display";
    public const string Audio = "audio";
    public const string Paths = "paths";
    public const string Shaders = "shaders";

    // A page created by name rather than declared - a plugin writing into a page the core has
    // no opinion about. Declared after the fixed ones, which keep their chosen place.
    private const int UndeclaredOrder = 100;

    /// <summary>
    /// Kept in insertion order; All sorts the list in place only when the flag is cleared.
    /// </summary>
    private static readonly List<SettingsPage> _pages = [];
    private static bool _sorted = true;

    /// <summary>Declares a page, creating it or overriding its title and order.</summary>
    /// <remarks>
    /// Redeclaring a page keeps whatever was already added to it - registration order is not
    /// part of the contract - so the defaults may change without forgetting anything.
    /// </remarks>
    public static SettingsPage Page(string id, string titleKey, int order)
    {
        // A new page is first created with the fallback title and order, then both are overwritten
        // here.
        SettingsPage page = Page(id);

        page.TitleKey = titleKey;
        page.Order = order;
        // The order may have changed, so the next read of All re-sorts.
        _sorted = false;

        return page;
    }

    /// <summary>The page with this id, created on the spot if this is the first use.</summary>
    public static SettingsPage Page(string id)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(id);

        SettingsPage? found = _pages.Find(p => p.Id == id);

        if (found != null)
        {
            return found;
        }

        // The fallback title key comes from the id. For example, Page("audio") gets
        // "settings.audio" at order 100.
        var page = new SettingsPage(id, $"settings.{id}", UndeclaredOrder);

        _pages.Add(page);
        _sorted = false;

        return page;
    }

    /// <summary>Removes a page. Returns <c>false</c> if it was not there.</summary>
    public static bool Remove(string id)
    {
        // Removal keeps the remaining pages sorted, so the flag is left alone.
        return _pages.RemoveAll(p => p.Id == id) > 0;
    }

    /// <summary>Opens the settings popup, switching to the page with this id first.</summary>
    public static void Open(string? id = null)
    {
        SettingsPopup.Select(id);
        PopupManager.Open<SettingsPopup>();
    }

    /// <summary>The pages, sorted by <see cref="SettingsPage.Order"/>.</summary>
    public static IReadOnlyList<SettingsPage> All
    {
        get
        {
            if (!_sorted)
            {
                // Same rule as groups: ties are broken by ordinal id, which keeps the sidebar
                // stable however registration is ordered.
                _pages.Sort((a, b) =>
                {
                    if (a.Order == b.Order)
                    {
                        return string.CompareOrdinal(a.Id, b.Id);
                    }

                    return a.Order.CompareTo(b.Order);
                });

                _sorted = true;
            }

            // Returns the list itself, not a copy. The popup copies the visible pages out of it
            // before drawing.
            return _pages;
        }
    }
}
