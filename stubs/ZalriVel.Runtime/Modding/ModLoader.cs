// Stand-in for the host runtime's mod loader: mods are folders in the mods folder.
namespace ZalriVel.Runtime.Modding;

public static partial class ModLoader
{
    public static void LoadAll(string? folder) { }
}
