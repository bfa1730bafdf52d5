using System;
using ZalriVel.UI.BigPicture.Navigation;

namespace ZalriVel.UI.BigPicture.Tabs;

/// <summary>A tab with no pages that runs an action when accepted; the game shows behind it.</summary>
public class ActionTab : ShellTab
{
    private readonly Action<ShellNavigation> _action;

    public ActionTab(string id, string icon, string labelKey, Action<ShellNavigation> action, bool danger)
        : base(id, icon, labelKey, danger)
    {
        _action = action;
    }

    public override bool ShowsGame => true;

    public override void Activate(ShellNavigation navigation) => _action(navigation);
}
