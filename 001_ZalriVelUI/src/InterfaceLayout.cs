/*
 * Reads interface.ini once and splits its lines in two. Lines outside the [ZalriVel] section are
 * kept as ImGui's own settings until ApplyImGui passes them to ImGui. Panels.<name>=<bool> lines
 * inside that section become per-panel open flags, which ApplyPanels copies onto panels with
 * matching names. Reset clears those flags, leaves only the panel named Output open, wipes ImGui's
 * settings and then saves.
 */
using Hexa.NET.ImGui;

namespace ZalriVel.UI;

public static partial class InterfaceLayout
{
    private const string FilePath = "interface.ini";
    private const string Section = "[ZalriVel]";
    private const string PanelPrefix = "Panels.";

    private static readonly Dictionary<string, bool> _panels = new( StringComparer.Ordinal );

    private static string? _pendingImGui;
    private static bool _loaded;

    public static void Load()
    {
        // The flag is set before the file check, so a missing file still counts as loaded and is
        // never looked for again.
        if( _loaded ) return;
        _loaded = true;
        if( !File.Exists( FilePath ) ) return;

        var imGui = new System.Text.StringBuilder();
        var inSection = false;
        foreach( var line in File.ReadAllLines( FilePath ) )
        {
            var trimmed = line.TrimEnd( '\r' );
            // Any header line switches section, so the next header of another section ends ours.
            if( trimmed.StartsWith( '[' ) ) inSection = trimmed == Section;
            // Lines before the first header and all foreign sections pass to ImGui unchanged.
            if( !inSection ) imGui.AppendLine( trimmed );
            else if( trimmed.StartsWith( PanelPrefix, StringComparison.Ordinal ) )
            {
                var eq = trimmed.IndexOf( '=' );
                // The name must be non-empty, and a value that fails to parse counts as closed:
                // "Panels.Output=yes" gives false. If a name repeats, the last line wins.
                if( eq > PanelPrefix.Length ) _panels[ trimmed[ PanelPrefix.Length..eq ] ] = bool.TryParse( trimmed[ ( eq + 1 ).. ], out var v ) && v;
            }
        }
        _pendingImGui = imGui.ToString();
    }

    /// <summary>Call before the first NewFrame so DockBuilder has the settings it needs.</summary>
    public static bool ApplyImGui()
    {
        // Returns false if no file was read or the settings were already applied.
        if( _pendingImGui == null ) return false;
        ImGui.LoadIniSettingsFromMemory( _pendingImGui );
        _pendingImGui = null;
        return true;
    }

    public static void ApplyPanels( IReadOnlyList<IPanel> panels )
    {
        foreach( var panel in panels )
            if( _panels.TryGetValue( panel.Name, out var open ) ) panel.IsOpen = open;
    }

    public static void Reset( IReadOnlyList<IPanel> panels )
    {
        _panels.Clear();
        foreach( var panel in panels ) panel.IsOpen = panel.Name == "Output";

        // Clearing ImGui positions before saving, so Save can not write the stale ones.
        ImGui.LoadIniSettingsFromMemory( "" );
        Save( panels );
    }
}
