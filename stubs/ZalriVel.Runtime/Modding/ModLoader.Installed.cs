// Stand-in for the host runtime's mod loader: the mods installed, one folder each in the mods folder.
using ZalriVel.Runtime.Config;

namespace ZalriVel.Runtime.Modding;

public static partial class ModLoader
{
    /// <summary>The mods folder beside the settings, where the hub installs too.</summary>
    public static string Folder => Path.Combine(Settings.Folder, "mods");

    /// <summary>The installed mods' folders, by name; hidden folders (a leading dot) are half-done installs.</summary>
    public static IReadOnlyList<string> Installed()
    {
        if (!Directory.Exists(Folder)) return [];
        return Directory.EnumerateDirectories(Folder)
            .Where(d => !Path.GetFileName(d).StartsWith('.'))
            .Order(StringComparer.OrdinalIgnoreCase)
            .ToList();
    }
}
