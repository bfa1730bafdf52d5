using ZalriVel.UI.BigPicture.Navigation;
using ZalriVel.UI.BigPicture.Shell;

namespace ZalriVel.UI.BigPicture.Tabs;

/// <summary>One entry of the shell's rail: what it shows and how it takes the navigation.</summary>
public abstract class ShellTab
{
    private readonly string _labelKey;

    protected ShellTab(string id, string icon, string labelKey, bool danger)
    {
        Id = id;
        Icon = icon;
        _labelKey = labelKey;
        Danger = danger;
    }

    public string Id { get; }
    public string Icon { get; }

    /// <summary>Translated on each read, so a change of language shows at once.</summary>
    public string Label => Localization.T(_labelKey);

    public bool Danger { get; }

    /// <summary>Whether the game shows through while this tab is current.</summary>
    public virtual bool ShowsGame => false;

    public virtual bool HasPages => false;

    /// <summary>Called when the tab becomes current, and on every frame while it is.</summary>
    public virtual void Refresh() { }

    /// <summary>Called when another tab becomes current or the shell starts over.</summary>
    public virtual void Leave() { }

    /// <summary>Accept on the rail.</summary>
    public virtual void Activate(ShellNavigation navigation) { }

    /// <summary>Back, before the navigation steps out a level; true when the tab took it.</summary>
    public virtual bool Back(ShellNavigation navigation) => false;

    public virtual void MovePage(int delta) { }

    /// <summary>Draws the tab into the shell's body.</summary>
    public virtual void Draw(ShellBody body) { }
}
