// Stand-in for the host runtime's settings: kept in a JSON file in the user's config folder.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace ZalriVel.Runtime.Config;

/// <summary>
/// The program's settings: the system part (disc, memory cards, audio) and every <see cref="Option{T}"/>
/// by key, loaded from <see cref="FilePath"/> on first use and written back when marked dirty.
/// </summary>
public static class Settings
{
    private static readonly JsonSerializerOptions Json = new() { WriteIndented = true };
    private static readonly object Gate = new();
    private static SystemSettings? _system;
    private static JsonObject _options = new();
    private static bool _firstBoot;

    /// <summary>
    /// The settings file: $ZALRIVEL_CONFIG_DIR/settings.json where that is set, else settings.json
    /// in the user's config folder under ZalriVel.
    /// </summary>
    public static string FilePath { get; set; } = Path.Combine(
        Environment.GetEnvironmentVariable("ZALRIVEL_CONFIG_DIR") is { Length: > 0 } dir
            ? dir
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZalriVel"),
        "settings.json");

    /// <summary>The folder that holds the settings file, and beside it the program's data folders.</summary>
    public static string Folder => Path.GetDirectoryName(Path.GetFullPath(FilePath))!;

    public static SystemSettings System
    {
        get
        {
            EnsureLoaded();
            return _system!;
        }
    }

    /// <summary>True when no settings file existed at start.</summary>
    public static bool FirstBoot
    {
        get
        {
            EnsureLoaded();
            return _firstBoot;
        }
    }

    private static void EnsureLoaded()
    {
        if (_system == null) Load();
    }

    /// <summary>Reads the settings file (defaults where it is missing or unreadable).</summary>
    public static void Load()
    {
        lock (Gate)
        {
            _firstBoot = !File.Exists(FilePath);
            JsonObject? root = null;
            if (!_firstBoot)
            {
                try { root = JsonNode.Parse(File.ReadAllText(FilePath)) as JsonObject; }
                catch (Exception e) when (e is IOException or JsonException) { }
            }
            _system = root?["System"]?.Deserialize<SystemSettings>(Json) ?? new SystemSettings();
            _options = root?["Options"] as JsonObject ?? new JsonObject();
            root?.Remove("Options");
        }
    }

    /// <summary>Writes the settings file now.</summary>
    public static void MarkDirty()
    {
        EnsureLoaded();
        lock (Gate)
        {
            var root = new JsonObject
            {
                ["System"] = JsonSerializer.SerializeToNode(_system, Json),
                ["Options"] = _options.DeepClone(),
            };
            Directory.CreateDirectory(Folder);
            File.WriteAllText(FilePath, root.ToJsonString(Json));
        }
    }

    internal static bool TryGetOption<T>(string key, out T value)
    {
        EnsureLoaded();
        lock (Gate)
        {
            if (_options[key] is JsonNode node)
            {
                try
                {
                    value = node.Deserialize<T>(Json)!;
                    return true;
                }
                catch (Exception e) when (e is JsonException or InvalidOperationException or NotSupportedException) { }
            }
        }
        value = default!;
        return false;
    }

    internal static void SetOption<T>(string key, T value)
    {
        EnsureLoaded();
        lock (Gate) _options[key] = JsonSerializer.SerializeToNode(value, Json);
        MarkDirty();
    }
}

/// <summary>The system part of the settings.</summary>
public sealed class SystemSettings
{
    /// <summary>The disc image to boot (.cue, .bin or .iso).</summary>
    public string? DiscPath { get; set; }
    public MemoryCardSettings CardA { get; set; } = new();
    public MemoryCardSettings CardB { get; set; } = new();
    public AudioSettings Audio { get; set; } = new();
}

public sealed class MemoryCardSettings
{
    public bool Enabled { get; set; } = true;
    /// <summary>The card's file; null or empty for the default beside the settings file.</summary>
    public string? Path { get; set; }
}

public sealed class AudioSettings
{
    public float Master { get; set; } = 1f;
    public float Spu { get; set; } = 1f;
    public float Xa { get; set; } = 1f;
    public bool Muted { get; set; }
    /// <summary>The master level as heard: zero while muted.</summary>
    [global::System.Text.Json.Serialization.JsonIgnore]
    public float EffectiveMaster => Muted ? 0f : Master;
}
