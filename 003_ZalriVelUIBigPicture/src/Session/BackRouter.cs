using Hexa.NET.ImGui;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Navigation;

namespace ZalriVel.UI.BigPicture.Session;

/// <summary>
/// Routes the back buttons: popups first, then the shell's navigation, and the keyboard's
/// back opens the shell when it is closed.
/// </summary>
public class BackRouter
{
    ShellSession _session;
    ShellNavigation _navigation;
    MenuInput _input;
    /// <summary>
    /// Last frame's state is kept so a back press that ended an edit or closed a widget popup is
    /// not also taken as navigation.
    /// </summary>
    bool _widgetWasBusy;
    bool _itemWasActive;

    public BackRouter(ShellSession session, ShellNavigation navigation, MenuInput input)
    {
        _session = session;
        _navigation = navigation;
        _input = input;
    }

    /// <summary>
    /// Polled once per frame.
    /// </summary>
    public virtual void Update()
    {
        // A back that an active widget or popup had this frame or the last one is already
        // spent.
        bool widgetBusy = _input.WidgetBusy || _widgetWasBusy;
        _widgetWasBusy = _input.WidgetBusy;
        bool itemActive = ImGui.IsAnyItemActive() || _itemWasActive;
        _itemWasActive = ImGui.IsAnyItemActive();
        // Widget activity only blocks while no managed popup is open, so the pad's back can still
        // close one.
        if (itemActive || PopupManager.TopChildWasOpen || (widgetBusy && !PopupManager.AnyOpen))
            return;

        // The pad's back closes the top popup first.
        if (_input.PadBack)
        {
            // Navigation steps back only when no popup was closed and none remains.
            if (!PopupManager.CloseTop() && _session.IsOpen && !PopupManager.AnyOpen)
                _navigation.Back();
            return;
        }
        if (PopupManager.AnyOpen || !_input.KeyBack)
            return;

        if (_session.IsOpen)
        {
            _navigation.Back();
            return;
        }

        // Only Escape opens a closed shell. The pad's back never does.
        _session.Open();
    }
}
