// Stand-in for the host runtime's mod hub listing: what the hub's index says of each published mod.
namespace ZalriVel.Runtime.Hub;

/// <summary>One published entry of the hub's index.</summary>
public sealed class HubEntry
{
    /// <summary>Also the name of the folder it installs to.</summary>
    public required string Id { get; init; }
    public required string Name { get; init; }
    public required string Type { get; init; }
    public string Authors { get; init; } = "";
    public string Description { get; init; } = "";
    public string[] Tags { get; init; } = [];
    public int? Stars { get; init; }
    /// <summary>True when the index gives a star count, even an unknown (null) one.</summary>
    public bool HasStars { get; init; }
    /// <summary>Where the entry's own pages are: the index's address for it, else its source folder.</summary>
    public string RepositoryUrl { get; init; } = "";
    /// <summary>Shown, and confirmed, before an install; empty for none.</summary>
    public string Warning { get; init; } = "";
    /// <summary>The published revision; an installed copy of another revision is outdated.</summary>
    public string Commit { get; init; } = "";
    public bool IconLoaded { get; init; }
    /// <summary>The icon's PNG bytes, null when it has none.</summary>
    public byte[]? IconData { get; init; }
    /// <summary>The folder whose files an install copies.</summary>
    internal string Source { get; init; } = "";
}

/// <summary>A kind of entry the hub knows: its display label and the folder, beside the settings, that it installs into.</summary>
public sealed class HubType
{
    public string LabelKey { get; init; } = "";
    internal string Folder { get; init; } = "";
}

public enum HubInstallState
{
    Missing,
    Installed,
    /// <summary>Installed from the hub at another revision than the one it now lists.</summary>
    Outdated,
    /// <summary>A folder of the entry's name is there that the hub did not install.</summary>
    Conflict,
}

/// <summary>An install or removal under way, or one that failed (until its error is dismissed).</summary>
public sealed class HubJob
{
    public bool Removing { get; init; }
    /// <summary>The share of files copied, 0 to 1.</summary>
    public float Progress { get; internal set; }
    public string? Error { get; internal set; }
    /// <summary>The revision being installed.</summary>
    internal string Commit { get; init; } = "";
    internal bool Done { get; set; }
}
