using Hexa.NET.ImGui;

namespace ZalriVel.UI.BigPicture.Style;

/// <summary>The ImGui fonts the shell draws with.</summary>
public static class ShellFonts
{
    /// <summary>The icon font.</summary>
    public static ImFontPtr Icons { get; set; }
}
