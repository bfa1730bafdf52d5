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
            .Popup<SettingsPopup>("menu.settings");

        MenuRegistry.Menu("menu.view")
            .Item("menu.reset_layout", () => InterfaceLayout.Reset(PanelManager.Panels));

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
