using System;
using System.Collections.Generic;
using ZalriVel.UI.BigPicture.Tabs.Pages;

namespace ZalriVel.UI.BigPicture.Tabs;

/// <summary>
/// The shell's tab catalogue. Resume, Settings and Quit are permanent, every root menu
/// is a tab that invalidates when the catalogue is invalidated, and mounted menus append
/// last.
/// </summary>
public class ShellTabs
{
    public const string Resume = "shell.resume";
    public const string Settings = "settings.title";
    public const string Quit = "quit.confirm";

    private readonly ShellTab _resume;

    // One PagedTab for the whole session, rather than one per open.
    private readonly ShellTab _settings;

    private readonly ShellTab _quit;
    private readonly Dictionary<MenuNode, ShellTab> _menus = new();
    private readonly List<ShellTab> _tabs = new();
    private int _version = -1;

    public ShellTabs()
    {
        _resume = CreateResume();
        _settings = CreateSettings();
        _quit = CreateQuit();
    }

    /// <summary>
    /// Rebuilds the tab list, dropping the cached menu tabs whenever the catalogue's
    /// version changes or the registry has fewer roots than are cached.
    /// </summary>
    public virtual IReadOnlyList<ShellTab> Build()
    {
        var roots = MenuRegistry.Roots;
        // Menu tabs are cached by root node. The cache empties when the catalogue's version
        // changes, or when more tabs are cached than there are roots, meaning a root has gone.
        if (_version != ShellCatalog.Version || _menus.Count > roots.Count)
        {
            _version = ShellCatalog.Version;
            _menus.Clear();
        }

        // The same list instance is returned every time and cleared on the next Build, so callers
        // must not hold it across builds. Order: Resume, Settings, roots, extras, Quit.
        _tabs.Clear();
        _tabs.Add(_resume);
        _tabs.Add(_settings);
        foreach (var root in roots)
            _tabs.Add(For(root));
        foreach (var tab in ShellCatalog.Extra)
            _tabs.Add(tab);
        _tabs.Add(_quit);
        return _tabs;
    }

    /// <summary>The Resume tab.</summary>
    protected virtual ShellTab CreateResume() => new ActionTab(Resume, "\uF04B", Resume, navigation => navigation.Resume(), false);

    /// <summary>The Settings tab.</summary>
    protected virtual ShellTab CreateSettings() => new PagedTab(Settings, "\uF013", Settings, SettingsPageSource.Pages);

    /// <summary>The Quit tab.</summary>
    protected virtual ShellTab CreateQuit() => new ActionTab(Quit, "\uF011", Quit, _ => QuitPrompt.Ask(), true);

    private ShellTab For(MenuNode root)
    {
        // Reusing the cached tab keeps a root on the same tab instance, and its state, from one
        // build to the next.
        if (_menus.TryGetValue(root, out var tab))
            return tab;
        tab = ShellCatalog.Create(root);
        _menus[root] = tab;
        return tab;
    }
}
