using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

/// <summary>The main menu bar: the menus this interface ships, drawn through <see cref="MenuRegistry"/>.</summary>
public static class MainMenuBar
{
    /// <summary>
    /// Registers the built-in menus, one chain per menu in bar order. Each popup or panel the
    /// interface ships gets its entry here; registering twice replaces entries by label.
    /// </summary>
    public static void RegisterBuiltins()
    {
        MenuRegistry.Menu("menu.file")
            .Popup<SettingsPopup>("menu.settings")
            .Separator()
            .Item("menu.quit", QuitPrompt.Ask);

        MenuRegistry.Menu("menu.view")
            .Panel<OutputPanel>("panel.output")
            .Popup<ShadersPopup>("menu.shaders")
            .Item("menu.reset_layout", () => InterfaceLayout.Reset(PanelManager.Panels));

        MenuRegistry.Menu("menu.mods")
            .Popup<ModsPopup>("menu.installed_mods")
            .Popup<ModHubPopup>("menu.mod_hub")
            .Separator()
            .Popup<AssetPacksPopup>("menu.asset_packs")
            .Panel<AssetPackEditor>("panel.asset_pack_editor");

        MenuRegistry.Menu("menu.debug")
            .Panel<VramViewerPanel>("panel.vram_viewer")
            .Panel<TextureInspectorPanel>("panel.texture_inspector")
            .Separator()
            .Panel<CpuStatePanel>("panel.cpu_state")
            .Panel<RamMapPanel>("panel.ram_map")
            .Panel<MemoryEditorPanel>("panel.memory_editor")
            .Separator()
            .Panel<SpuViewerPanel>("panel.spu_viewer")
            .Panel<CdDebugPanel>("panel.cd_debug")
            .Panel<InterpDebugPanel>("panel.interp_debug")
            .Separator()
            .Panel<ConsolePanel>("panel.console")
            .Panel<OverlayEventsPanel>("panel.overlay_events");

        // Only a build that names a release source registers the updater's popup.
        if (ZalriVel.Runtime.Updates.AutoUpdater.Configured)
            MenuRegistry.Menu("menu.help")
                .Popup<UpdatePopup>("menu.updates");

        MenuRegistry.RightAligned -= DrawFps;
        MenuRegistry.RightAligned += DrawFps;
    }

    public static void Draw() => MenuRegistry.Draw();

    /// <summary>The frame rate at the bar's right end, while the interface option asks for it.</summary>
    private static void DrawFps()
    {
        if (!InterfaceOptions.ShowFps.Value) return;
        var text = $"{ImGui.GetIO().Framerate:0} FPS";
        ImGui.SameLine(ImGui.GetWindowWidth() - ImGui.CalcTextSize(text).X - ImGui.GetStyle().ItemSpacing.X * 2);
        ImGui.TextDisabled(text);
    }
}
