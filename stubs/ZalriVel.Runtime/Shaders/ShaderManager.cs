// Stand-in for the host runtime's shader manager: the chosen preset, its parameter values (kept per preset in the settings) and the repository to install from.
using ZalriVel.Runtime.Assets;
using ZalriVel.Runtime.Config;
using ZalriVel.Runtime.Hle;

namespace ZalriVel.Runtime.Shaders;

/// <summary>
/// Chooses the post-processing preset (a path relative to the shaders folder beside the settings),
/// keeps the parameter values set for it (per preset, in the settings) and names the repository that presets install from.
/// </summary>
public static class ShaderManager
{
    private static readonly Option<string> SelectedOption = Options.String("shaders.selected", "");
    private static readonly Option<bool> NativeInputOption = Options.Bool("shaders.native_input", false);
    private static readonly Option<string> RepositoryOption = Options.String("shaders.repository", "");
    private static readonly Option<string> BranchOption = Options.String("shaders.branch", "");
    private static readonly Dictionary<string, float> Values = new(StringComparer.Ordinal);

    static ShaderManager() => Apply(Selected);

    private static string ValuesKey => "shaders.values." + Selected;

    /// <summary>The folder the presets are installed in.</summary>
    internal static string Folder => Path.Combine(Settings.Folder, "shaders");

    public static ShaderLibrary Library { get; } = new();
    public static ShaderRepository Repository { get; } = new();

    /// <summary>The chosen preset, relative to the shaders folder; empty for none.</summary>
    public static string Selected => SelectedOption.Value;

    /// <summary>The repository's address: a local folder, or an archive of one.</summary>
    public static string RepositoryUrl => RepositoryOption.Value;
    public static string RepositoryBranch => BranchOption.Value;

    /// <summary>Feeds the preset the game's image at its native resolution; the preset loads again to take it.</summary>
    public static bool NativeInput
    {
        get => NativeInputOption.Value;
        set
        {
            NativeInputOption.Value = value;
            Load();
        }
    }

    /// <summary>Chooses the preset at <paramref name="relative"/> (empty for none), with its own parameter values.</summary>
    public static void Apply(string relative)
    {
        SelectedOption.Value = relative;
        Values.Clear();
        if (Settings.TryGetOption(ValuesKey, out Dictionary<string, float> saved))
            foreach (var (name, value) in saved) Values[name] = value;
        Load();
    }

    /// <summary>Deletes an installed preset; the choice falls back to none when it was the chosen one.</summary>
    public static void Remove(string relative)
    {
        string file = Path.Combine(Folder, relative);
        if (File.Exists(file)) File.Delete(file);
        if (relative == Selected) Apply("");
        Library.Refresh();
    }

    /// <summary>Reads the chosen preset's files again, keeping the values set.</summary>
    public static void Reload() => Load();

    public static void ResetParams()
    {
        Values.Clear();
        Settings.SetOption(ValuesKey, Values);
        foreach (SlangParameter p in PostFx.Parameters) p.Value = p.Default;
    }

    public static void SetParam(SlangParameter p, float value)
    {
        p.Value = value;
        Values[p.Name] = value;
        Settings.SetOption(ValuesKey, Values);
    }

    /// <summary>Opens the shaders folder in the desktop's file manager.</summary>
    public static void OpenFolder()
    {
        Directory.CreateDirectory(Folder);
        PackAuthoring.OpenExternal(Folder);
    }

    /// <summary>Names the repository to install from; its catalog is read again on next use.</summary>
    public static void ConfigureRepository(string url, string branch)
    {
        RepositoryOption.Value = url;
        BranchOption.Value = branch;
        Repository.Reset();
    }

    private static void Load() =>
        PostFx.Load(Selected.Length == 0 ? null : Path.Combine(Folder, Selected), NativeInput, Values);
}
