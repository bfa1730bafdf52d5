// Stand-in for the host runtime's shader library: the presets installed in the shaders folder.
namespace ZalriVel.Runtime.Shaders;

/// <summary>An installed preset: its file name, the folder it sits in and its path, both relative to the shaders folder.</summary>
public sealed record InstalledPreset(string Name, string Folder, string Relative);

/// <summary>The .slangp presets under the shaders folder, sorted by path; <see cref="Version"/> moves on at each <see cref="Refresh"/>.</summary>
public sealed class ShaderLibrary
{
    private volatile IReadOnlyList<InstalledPreset> _presets = [];
    private int _version;

    public IReadOnlyList<InstalledPreset> Presets => _presets;
    public int Version => Volatile.Read(ref _version);

    public void Refresh()
    {
        string root = ShaderManager.Folder;
        var presets = new List<InstalledPreset>();
        if (Directory.Exists(root))
        {
            foreach (string file in Directory.EnumerateFiles(root, "*.slangp", SearchOption.AllDirectories))
            {
                string relative = Path.GetRelativePath(root, file).Replace('\\', '/');
                int slash = relative.LastIndexOf('/');
                presets.Add(new InstalledPreset(Path.GetFileNameWithoutExtension(file), slash < 0 ? "" : relative[..slash], relative));
            }
        }
        presets.Sort((a, b) => string.CompareOrdinal(a.Relative, b.Relative));
        _presets = presets;
        Interlocked.Increment(ref _version);
    }
}
