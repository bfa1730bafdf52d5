using System.Numerics;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

public interface IPanel
{
    /// <summary>
    /// Key for the saved open state and compared with "Output" on reset, so it must not change
    /// between runs.
    /// </summary>
    string Name { get; }
    bool IsOpen { get; set; }
    void Draw();

    /// <summary>
    /// Stable across languages: ImGui persists window placement per window name, so a translated
    /// title would orphan the saved layout and duplicate the panel on every language switch.
    /// </summary>
    string TitleKey => Name;
}

public static class PanelExtensions
{
    public static string Title( this IPanel panel ) => ImGuiUtils.Title( panel.TitleKey, panel.Name );
}
