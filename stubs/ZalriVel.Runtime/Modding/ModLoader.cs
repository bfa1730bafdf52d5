// Stand-in for the host runtime's mod loader: a mod is a folder in the mods folder beside the settings file.
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Host;

namespace ZalriVel.Runtime.Modding;

/// <summary>Finds the installed mods: each folder in the mods folder is one mod, named after its folder.</summary>
public static class ModLoader
{
    public readonly record struct Mod(string Name, string Path);

    /// <summary>The mods found by the last <see cref="LoadAll"/>, by name.</summary>
    public static List<Mod> Loaded { get; } = new();

    /// <summary>The default mods folder: "mods" beside the settings file.</summary>
    public static string DefaultFolder => Path.Combine(Settings.Folder, "mods");

    /// <summary>
    /// Lists the mod folders in <paramref name="folder"/> (the default mods folder when null); none
    /// when it is missing or empty. The interface is told of the progress (through the host loop).
    /// </summary>
    public static void LoadAll(string? folder)
    {
        folder ??= DefaultFolder;
        Loaded.Clear();
        if (!Directory.Exists(folder)) return;
        string[] dirs = Directory.GetDirectories(folder).Order(StringComparer.OrdinalIgnoreCase).ToArray();
        if (dirs.Length == 0) return;
        HostLoop.Post(ui => ui.BeginModLoading(dirs.Length));
        for (int i = 0; i < dirs.Length; i++)
        {
            var mod = new Mod(Path.GetFileName(dirs[i]), dirs[i]);
            Loaded.Add(mod);
            int current = i + 1;
            HostLoop.Post(ui => ui.UpdateModLoading(current, mod.Name));
        }
        HostLoop.Post(ui => ui.EndModLoading());
    }
}
