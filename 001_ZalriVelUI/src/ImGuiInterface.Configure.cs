using Hexa.NET.ImGui;

namespace ZalriVel.UI;

public partial class ImGuiInterface
{
    /// <summary>The ui scale the fonts were last built for.</summary>
    private float _fontScale;

    /// <summary>
    /// Runs once the controller has created the ImGui context, before the first frame: the
    /// layout file holds ImGui's settings, so ImGui writes no file of its own; the dock needs
    /// docking on; then the theme's colors, the fonts, and the saved window layout.
    /// </summary>
    private unsafe void Configure()
    {
        var io = ImGui.GetIO();
        io.IniFilename = null;
        io.ConfigFlags |= ImGuiConfigFlags.DockingEnable;

        Theme.Apply();
        _fontScale = Theme.Scale;
        LoadFonts();
        InterfaceLayout.ApplyImGui();
    }

    /// <summary>Rebuilds the fonts and their texture once the ui scale has changed.</summary>
    private void ApplyFontSize()
    {
        if (Theme.Scale == _fontScale)
            return;
        _fontScale = Theme.Scale;
        ImGui.GetIO().Fonts.Clear();
        LoadFonts();
        _imgui!.RebuildFontTexture();
    }
}
