using Hexa.NET.ImGui;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Host;
using Silk.NET.Input;
using Silk.NET.OpenGL;
using Silk.NET.Windowing;

namespace ZalriVel.UI;

/// <summary>
/// The default interface: Dear ImGui rendered through Silk.NET's OpenGL
/// backend. Overriding it is how other targets replace the UI while reusing
/// the platform host.
/// </summary>
public partial class ImGuiInterface : IUserInterface
{
    private ImGuiController? _imgui;

    /// <summary>
    /// Whether this interface manages panel visibility and position. Editor
    /// interfaces keep the widget manager's layout instead.
    /// </summary>
    protected virtual bool KeepsLayout => true;

    /// <summary>
    /// Creates the drawing components this interface uses. The host never
    /// names a concrete component; this override is the only place in an
    /// interface that does.
    /// </summary>
    protected virtual UiComponents CreateComponents() => new ClassicComponents();

    /// <summary>
    /// Asks the host to keep its loading pump running while the startup
    /// notice is unanswered, so the mods it holds can finish loading.
    /// </summary>
    public virtual bool BlocksStartup => StartupNoticePopup.NeedsAck;

    /// <summary>
    /// Asks the host to keep its loop running while a pending crash popup
    /// reports, so the user can restart or quit instead of losing the event
    /// to an abort (see <see cref="CrashPopup.IsPending"/>).
    /// </summary>
    public virtual bool BlocksExit => CrashPopup.IsPending || (PopupManager.Get<CrashPopup>()?.IsOpen ?? false);

    /// <inheritdoc/>
    public virtual void Load(HostContext host)
    {
        // The components are set before any panel, popup or page is registered.
        Ui.Components = CreateComponents();
        if (KeepsLayout)
            InterfaceLayout.Load();

        // After this, _imgui is non-null until Close, which BeginFrame and EndFrame rely on.
        _imgui = new ImGuiController(host.Gl, host.Window, host.Input, Configure);

        RegisterPanels();
        RegisterPopups();
        RegisterMenus();
        RegisterSettings();

        // Layout before state: deserialization sets IsOpen from the layout
        if (KeepsLayout)
            InterfaceLayout.ApplyPanels(PanelManager.Panels);

        // A saved disc that is missing or invalid must not launch, or the
        // content table and renderer would read a disc that is not there.
        var boot = Runtime.Config.Settings.System.DiscPath;
        // The checks short-circuit, so ValidateDisc only runs on a path that exists. A non-null
        // result from it means the disc was rejected.
        if (string.IsNullOrWhiteSpace(boot) || !File.Exists(boot) || Runtime.Runtime.ValidateDisc(boot) != null)
            PopupManager.Open<DiscPickerPopup>();
    }

    // ---- Default ImGui presentation --------------------------------------

    /// <summary>
    /// Loads the fonts this interface uses. An override replaces the whole
    /// set with its own.
    /// </summary>
    protected virtual void LoadFonts() => FontSet.Load();

    /// <summary>
    /// Registers the panels this interface ships.
    /// </summary>
    protected virtual void RegisterPanels()
    {
        PanelManager.Register(new OutputPanel());
        PanelManager.Register(new VramViewerPanel());
        PanelManager.Register(new TextureInspectorPanel());
        PanelManager.Register(new CpuStatePanel());
        PanelManager.Register(new RamMapPanel());
        PanelManager.Register(new MemoryEditorPanel());
        PanelManager.Register(new SpuViewerPanel());
        PanelManager.Register(new CdDebugPanel());
        PanelManager.Register(new InterpDebugPanel());
        PanelManager.Register(new ConsolePanel());
        PanelManager.Register(new OverlayEventsPanel());
        PanelManager.Register(new AssetPackEditor());
    }

    /// <summary>
    /// Registers the popups this interface ships.
    /// </summary>
    protected virtual void RegisterPopups()
    {
        PopupManager.Register(new SettingsPopup());
        PopupManager.Register(new ModsPopup());
        PopupManager.Register(new ModHubPopup());
        PopupManager.Register(new AssetPacksPopup());
        PopupManager.Register(new NewPackPopup());
        PopupManager.Register(new ConfirmPopup());
        PopupManager.Register(new ModLoadingPopup());
        PopupManager.Register(new NoticePopup());
        PopupManager.Register(new CrashPopup());
        PopupManager.Register(new StartupNoticePopup());
        PopupManager.Register(new DiscPickerPopup());
        PopupManager.Register(new ShadersPopup());
        // The self-updater, on a build that names its release source
        if (Runtime.Updates.AutoUpdater.Configured)
            PopupManager.Register(new UpdatePopup());
    }

    /// <summary>
    /// Registers the main menu's top-level menus. Plugins add theirs later,
    /// and the bar splices them into place.
    /// </summary>
    protected virtual void RegisterMenus() => MainMenuBar.RegisterBuiltins();

    /// <summary>
    /// Registers the settings pages this interface ships.
    /// </summary>
    protected virtual void RegisterSettings()
    {
        InterfacePage.Register();
        LanguagePage.Register();
        InputPage.Register();
        DisplayPage.Register();
        AudioPage.Register();
        PathsPage.Register();
        ShadersPage.Register();
    }

    /// <inheritdoc/>
    public virtual void BeginFrame(double delta)
    {
        // The fonts are load-time assets; rebuild once if the ui font size
        // changed since the last frame rendered
        ApplyFontSize();

        // Load must have run first, or this dereference throws.
        _imgui!.Update((float)delta);
        Autohide.Update();
        ToolUi.Pump();

        // The clear color follows the theme; the game clears black behind it
        var bg = Theme.Background;
        HostWindow.ClearColor = new(bg.X, bg.Y, bg.Z);

        // Pay for output only while a panel is showing it
        var ram = PanelManager.Get<RamMapPanel>();
        // A panel that was never registered reads as closed, so its output stays off.
        HostOutput.VramEnabled = PanelManager.Get<VramViewerPanel>()?.IsOpen == true;
        HostOutput.RamEnabled = ram?.IsOpen == true;
        // Memory tracking feeds both the RAM map and the memory editor, so either one being open
        // keeps it on.
        HostOutput.MemoryTracking = ram?.IsOpen == true
            || (PanelManager.Get<MemoryEditorPanel>()?.IsOpen == true);
    }

    /// <inheritdoc/>
    public virtual void Draw()
    {
        var overlay = Autohide.BarOverlay;

        // In normal mode the bar is drawn before the dock, so the dock is laid out below it.
        if (!overlay && Autohide.BarVisible)
            MainMenuBar.Draw();

        MainDock.Draw(overlay);

        PanelManager.DrawPanels();

        // In overlay mode the bar is drawn after the panels, so it sits on top of them.
        if (overlay && Autohide.BarVisible)
            MainMenuBar.Draw();

        // Popups are drawn last, so they appear above the panels and the bar.
        PopupManager.Draw();
    }

    /// <inheritdoc/>
    public virtual void EndFrame() => _imgui!.Render();

    /// <inheritdoc/>
    public virtual void Close()
    {
        // The layout is saved before the managers shut down, so it records the panels as they
        // stood.
        if (KeepsLayout)
            InterfaceLayout.Save(PanelManager.Panels);

        PanelManager.Shutdown();
        PopupManager.Shutdown();

        _imgui?.Dispose();
        // Clearing the field makes a second Close a no-op. The null check also covers Close
        // without a prior Load.
        _imgui = null;
    }

    /// <inheritdoc/>
    public virtual void ShowNotice(string message) => NoticePopup.Show(message);

    /// <inheritdoc/>
    public virtual bool PickingDisc
        => PopupManager.Get<DiscPickerPopup>()?.IsOpen == true;

    /// <inheritdoc/>
    public virtual void PickDisc(string missing)
        => DiscPickerPopup.Ask(Localization.T("disc.error.not_found") + " (" + missing + ")");

    /// <inheritdoc/>
    public virtual void ReportCrash(Exception error) => CrashPopup.Report(error);

    /// <inheritdoc/>
    public virtual void BeginModLoading(int total) => ModLoadingPopup.Begin(total);

    /// <inheritdoc/>
    public virtual void UpdateModLoading(int current, string name) => ModLoadingPopup.Update(current, name);

    /// <inheritdoc/>
    public virtual void EndModLoading() => ModLoadingPopup.End();
}
