/*
 * Builds the Settings tab's page list from SettingsPages.All, keeping only visible pages, each
 * wrapped as a ShellPage with its localized title, icon and draw action.
 */
using System.Collections.Generic;

namespace ZalriVel.UI.BigPicture.Tabs.Pages;

/// <summary>The Settings tab's pages, one per visible settings page.</summary>
public static class SettingsPageSource
{
    public static IReadOnlyList<ShellPage> Pages()
    {
        var pages = new List<ShellPage>();
        // Visibility is checked on every call, so the result keeps SettingsPages.All order and
        // reflects only the pages visible at that moment.
        foreach (var page in SettingsPages.All)
            if (page.IsVisible)
                pages.Add(new ShellPage(page.Id, Localization.T(page.TitleKey), page.Icon, page.Draw, null));
        return pages;
    }
}
