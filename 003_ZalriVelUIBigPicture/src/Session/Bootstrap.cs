using System;
using System.Numerics;
using Hexa.NET.ImGui;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Host;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture.Animations;
using ZalriVel.UI.BigPicture.Glyphs;
using ZalriVel.UI.BigPicture.Input;
using ZalriVel.UI.BigPicture.Style;

namespace ZalriVel.UI.BigPicture.Session;

/// <summary>
/// The display scale and the style the shell applies to the host's interface while it is
/// showing.
/// </summary>
public class HostProfile
{
    /// <summary>
    /// The measured factor between a panel laid out at 1x and the same panel on screen.
    /// </summary>
    public float Scale { get; private set; }

    IPopupStyle _popups;
    const float ReferenceHeight = 1080f;
    const float ReferenceScale = 1.25f;
    const float MinScale = 1f;
    const float MaxScale = 4f;

    const ImGuiConfigFlags NavFlags = ImGuiConfigFlags.NavEnableKeyboard | ImGuiConfigFlags.NavEnableGamepad;

    int _windowingNext;
    int _windowingPrev;

    public HostProfile(IPopupStyle popups)
    {
        _popups = popups;
        Scale = 1f;
    }

    /// <summary>
    /// Scales the whole shell from the height of the monitor the window is on, taking 1080
    /// lines when that is unknown.
    /// </summary>
    public virtual void Measure(HostContext host)
    {
        // No monitor or no resolution falls back to 1080 lines, which gives scale 1.25.
        int height = host.Window.Monitor?.VideoMode.Resolution?.Y ?? (int)ReferenceHeight;
        // For example, 2160 lines gives 2160 / 1080 * 1.25 = 2.5, and 720 lines gives 0.83,
        // clamped up to 1. The cap of 4 is reached at 3456 lines.
        Scale = Math.Clamp(height / ReferenceHeight * ReferenceScale, MinScale, MaxScale);
    }

    /// <summary>
    /// Hands the sizing factor and the fullscreen chrome choices to the host's panels, toasts
    /// and popups while the shell is active, and puts them back to neutral otherwise.
    /// </summary>
    public virtual void ApplyStyle(bool active)
    {
        // Inactive puts every global back to neutral. Toasts stay on either way.
        Theme.ScaleMultiplier = active ? Scale : 1f;
        OutputPanel.Fullbleed = active;
        OutputPanel.ShowToasts = true;
        ToastNotifications.Centered = active;
        PopupManager.Fullscreen = active;
        PopupManager.Style = active ? _popups : null;
        // The pages and popups move by ImGui's keyboard and gamepad navigation while they show.
        ImGuiIOPtr io = ImGui.GetIO();
        io.ConfigFlags = active || PopupManager.AnyOpen ? io.ConfigFlags | NavFlags : io.ConfigFlags & ~NavFlags;
    }
}

/// <summary>
/// A round on-screen button that opens the shell on platforms without a keyboard.
/// </summary>
public class MenuButtonOverlay
{
    ShellSession _session;

    const ImGuiWindowFlags OverlayFlags = ImGuiWindowFlags.NoDecoration | ImGuiWindowFlags.NoMove
        | ImGuiWindowFlags.NoScrollWithMouse
        | ImGuiWindowFlags.NoSavedSettings | ImGuiWindowFlags.NoFocusOnAppearing | ImGuiWindowFlags.NoDocking
        | ImGuiWindowFlags.NoBringToFrontOnFocus | ImGuiWindowFlags.NoNav;

    public MenuButtonOverlay(ShellSession session)
    {
        _session = session;
    }

    /// <summary>False on desktop platforms, where the keyboard's Escape already does this.</summary>
    public virtual bool Available =>
        !OperatingSystem.IsLinux() && !OperatingSystem.IsWindows() && !OperatingSystem.IsMacOS();

    protected virtual float Size => Units.Px(40f);

    /// <summary>
    /// Hidden with the cursor, and non-activating so its click cannot steal focus.
    /// </summary>
    public virtual void Draw()
    {
        if (!Available || Autohide.CursorHidden)
            return;

        // Centred on the main viewport.
        ImGuiViewportPtr viewport = ImGui.GetMainViewport();
        var size = new Vector2(Size, Size);
        // The pivot of (0.5, 0.5) puts the window's centre, not its corner, on the viewport's
        // centre.
        ImGui.SetNextWindowPos(viewport.Pos + viewport.Size * 0.5f, ImGuiCond.Always, new Vector2(0.5f, 0.5f));
        ImGui.SetNextWindowSize(size);
        ImGui.SetNextWindowViewport(viewport.ID);
        ImGui.PushStyleVar(ImGuiStyleVar.WindowPadding, Vector2.Zero);
        ImGui.PushStyleVar(ImGuiStyleVar.WindowBorderSize, 0f);
        // A rounding of half the side turns the square button into a circle. A 40 px button gets a
        // radius of 20.
        ImGui.PushStyleVar(ImGuiStyleVar.FrameRounding, size.X * 0.5f);
        ImGui.PushStyleColor(ImGuiCol.WindowBg, Vector4.Zero);
        ImGui.PushStyleColor(ImGuiCol.Button, Palette.Scrim);

        ImGui.Begin("##bp-overlay", OverlayFlags);
        if (ImGui.Button("\uF141##bp-open", size))
            _session.Open();
        ImGui.End();

        // These counts must match the pushes above: two colours and three style vars.
        ImGui.PopStyleColor(2);
        ImGui.PopStyleVar(3);
    }
}

/// <summary>
/// The one-time prompts: whether the big-picture mode becomes the default, and a hint on
/// how to open the menu.
/// </summary>
public static class Onboarding
{
    /// <summary>
    /// The default it writes: on precisely when a controller is already in reach.
    /// </summary>
    public static void FirstBoot()
    {
        if (!Settings.FirstBoot)
            return;
        // Only on the first boot. Asked is reset so AskOnce will raise the prompt.
        BigPictureOptions.Enabled.Value = InputManager.IsConnected;
        BigPictureOptions.Asked.Value = false;
    }

    public static void AskOnce()
    {
        // While another popup is open this waits and tries again on a later call.
        if (BigPictureOptions.Asked || PopupManager.AnyOpen)
            return;
        PopupManager.Open<BigPictureAskPopup>();
    }

    public static float HintDuration { get; set; } = 8f;

    public static void ShowMenuHint(ShellSession session)
    {
        if (session.IsOpen || PopupManager.AnyOpen || BigPictureOptions.HintSeen)
            return;
        // Marked as seen before showing, so the hint appears at most once.
        BigPictureOptions.HintSeen.Value = true;
        ToastNotifications.ShowText(
            Localization.T("big_picture.hint.title"),
            string.Format(Localization.T("big_picture.hint.message"), ButtonGlyphs.MenuCombo),
            null,
            HintDuration);
    }
}

public sealed class BigPictureAskPopup : Popup
{
    protected override string TitleKey => "big_picture.ask.title";
    protected override Vector2 Size => new(460, 0);
    /// <summary>
    /// The only way out is to choose, and that is what writes Asked.
    /// </summary>
    protected override bool Closable => false;

    protected override void DrawContent()
    {
        UiText.CenteredWrapped(Localization.T("big_picture.ask.message"));
        ImGui.Spacing();

        DialogChoice choice = Ui.Dialog(
            Localization.T("big_picture.ask.enable"),
            Localization.T("big_picture.ask.keep"),
            false,
            true);
        // None means no button was pressed this frame, so nothing is written yet.
        if (choice == DialogChoice.None)
            return;

        BigPictureOptions.Enabled.Value = choice == DialogChoice.Confirm;
        BigPictureOptions.Asked.Value = true;
        Close();
    }
}
