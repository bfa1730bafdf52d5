using Hexa.NET.ImGui;
using ZalriVel.Runtime.Host;
using ZalriVel.UI.BigPicture.Components;
using ZalriVel.UI.BigPicture.Components.Widgets;
using ZalriVel.UI.BigPicture.Glyphs;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Navigation;
using ZalriVel.UI.BigPicture.Session;
using ZalriVel.UI.BigPicture.Shell;
using ZalriVel.UI.BigPicture.Style;
using ZalriVel.UI.BigPicture.Tabs;

namespace ZalriVel.UI.BigPicture;

/// <summary>
/// The interface the program hands to the host while <see cref="BigPictureOptions.Enabled"/>
/// is on: the default interface drawn with the shell's components, and the shell over it.
/// </summary>
public class BigPictureInterface : ImGuiInterface
{
    private readonly MenuInput _input = new();
    private readonly HintChannel _hints = new();
    private readonly ShellSession _session;
    private readonly ShellNavigation _navigation;
    private readonly BigPictureShell _shell;
    private readonly BackRouter _back;
    private readonly PopupPrimer _primer;
    private readonly HostProfile _profile;
    private readonly MenuButtonOverlay _overlay;

    public BigPictureInterface()
    {
        _session = new ShellSession(_input);
        _navigation = new ShellNavigation(new ShellTabs(), _input, _session.Resume);
        _shell = new BigPictureShell(_navigation, _input, _hints);
        _back = new BackRouter(_session, _navigation, _input);
        _primer = new PopupPrimer(_input);
        _profile = new HostProfile(new BigPicturePopupStyle(_input));
        _overlay = new MenuButtonOverlay(_session);
        // Every opening starts on the first tab and fades in.
        _session.Opened += () =>
        {
            _navigation.Reset();
            _shell.Reset();
        };
    }

    /// <summary>The shell's header takes the bar's place while it shows.</summary>
    protected override bool ShowsMenuBar => !_session.IsOpen && base.ShowsMenuBar;

    protected override UiComponents CreateComponents() => new BigPictureComponents(new WidgetSet(_input, _hints));

    public override void Load(HostContext host)
    {
        Onboarding.FirstBoot();
        base.Load(host);
        ButtonGlyphs.Install();
        _profile.Measure(host);
    }

    protected override void RegisterPopups()
    {
        base.RegisterPopups();
        PopupManager.Register(new BigPictureAskPopup());
    }

    public override void BeginFrame(double delta)
    {
        MenuPadState pad = InputManager.MenuPad;
        bool menus = _session.IsOpen || PopupManager.AnyOpen;
        // The pad reaches the menus as ImGui's gamepad keys, queued before the frame begins.
        PadFeed.Feed(pad, menus);
        // The shell's scale and chrome hold while it shows; set before the fonts follow the scale.
        _profile.ApplyStyle(_session.IsOpen);
        base.BeginFrame(delta);
        // No icon font ships, so the rail's icons draw in the frame's own font.
        ShellFonts.Icons = ImGui.GetFont();

        _input.Track(pad);
        if (_input.MenuPressed(pad))
            _session.Toggle();
        _session.Update(pad, _session.IsOpen || PopupManager.AnyOpen);
    }

    public override void Draw()
    {
        _back.Update();
        _primer.Update();
        base.Draw();
        if (_session.IsOpen)
        {
            _shell.Draw();
            // The shell's window never comes to the front by itself: the dock, with the game's
            // picture, goes behind it.
            MainDock.SendToBack();
            return;
        }

        _overlay.Draw();
        Onboarding.AskOnce();
        Onboarding.ShowMenuHint(_session);
    }

    public override void Close()
    {
        _profile.ApplyStyle(false);
        PadFeed.Release();
        base.Close();
    }
}
