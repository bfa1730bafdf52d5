using System.Collections.Generic;
using ZalriVel.UI.BigPicture.Tabs.Pages;

namespace ZalriVel.UI.BigPicture.Tabs;

/// <summary>
/// Where the shell's tabs come from besides the fixed ones: a tab per root menu, the tabs
/// mounted after them, and the icons their pages show.
/// </summary>
public static class ShellCatalog
{
    public const string DefaultPageIcon = "\uF105";
    public const string DefaultTabIcon = "\uF0C9";

    /// <summary>Tabs appended after the menus.</summary>
    private static readonly List<ShellTab> _extra = new()
    {
        new PagedTab(SettingsPages.Shaders, "\uF0D0", "shaders.title", ShaderPageSource.Pages),
    };

    /// <summary>The catalogue's version: the shell builds its cached menu tabs again when it changes.</summary>
    public static int Version { get; private set; }

    public static IEnumerable<ShellTab> Extra => _extra;

    /// <summary>
    /// A root menu as a tab: a plain bar item runs its click, a menu lists its entries as
    /// pages.
    /// </summary>
    public static ShellTab Create(MenuNode root)
    {
        string icon = IconFor(root.LabelKey, DefaultTabIcon);
        if (root.OnClick is { } click && root.Entries.Count == 0)
            return new ActionTab(root.LabelKey, icon, root.LabelKey, _ => click(), false);
        return new PagedTab(root.LabelKey, icon, root.LabelKey, () => MenuPageSource.Pages(root));
    }

    /// <summary>The icon of the settings page titled by the same key, else the fallback.</summary>
    public static string IconFor(string labelKey, string fallback)
    {
        foreach (var page in SettingsPages.All)
            if (page.TitleKey == labelKey)
                return page.Icon;
        return fallback;
    }
}
