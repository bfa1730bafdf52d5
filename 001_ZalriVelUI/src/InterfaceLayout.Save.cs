using System.Text;
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

public static partial class InterfaceLayout
{
    /// <summary>
    /// Writes ImGui's window and dock settings, then this tool's section with every panel's open
    /// state; a panel known from the file but not registered now keeps its saved state.
    /// </summary>
    public static void Save( IReadOnlyList<IPanel> panels )
    {
        foreach( var panel in panels ) _panels[ panel.Name ] = panel.IsOpen;

        var text = new StringBuilder( ImGui.SaveIniSettingsToMemory() );
        text.AppendLine( Section );
        foreach( var (name, open) in _panels ) text.AppendLine( PanelPrefix + name + "=" + open );
        File.WriteAllText( FilePath, text.ToString() );
    }
}
