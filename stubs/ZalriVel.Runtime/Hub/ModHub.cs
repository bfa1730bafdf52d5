// Stand-in for the host runtime's mod hub: an index read from a local folder or file, installs copied into the mods folder; no network.
using System.Collections.Concurrent;
using System.Text.Json;
using System.Text.Json.Nodes;
using ZalriVel.Runtime.Config;

namespace ZalriVel.Runtime.Hub;

/// <summary>
/// The hub: the entries of the index that <see cref="Repository"/> names (a JSON file, or the
/// index.json in a folder), and their installs in the mods folder beside the settings.
/// <para>The index is a JSON array of entries, each an object with "id" and "name" and, where they
/// apply, "type" (default "mod"), "authors", "description", "tags" (strings), "stars" (a number or
/// null), "repository", "warning", "commit", "icon" (a PNG file) and "path" (the folder to install,
/// default the id); paths are relative to the index file.</para>
/// </summary>
public static class ModHub
{
    private static readonly Dictionary<string, HubType> Types = new(StringComparer.Ordinal)
    {
        ["mod"] = new HubType { LabelKey = "modhub.type_mod", Folder = "mods" },
    };

    private static readonly Option<Dictionary<string, string>> InstalledOption = new("hub.installed", new());
    private static readonly ConcurrentDictionary<string, HubJob> Jobs = new(StringComparer.Ordinal);
    private static readonly object Gate = new();
    private static IReadOnlyList<HubEntry> _entries = [];
    private static HashSet<string> _folders = new(StringComparer.Ordinal);
    private static bool _loaded;

    /// <summary>The hub's index: a JSON file, or a folder holding index.json. Empty names none.</summary>
    public static Option<string> Repository { get; } = Options.String("hub.repository", "");

    public static string RepositoryUrl => Repository.Value;
    public static IReadOnlyList<HubEntry> Entries { get { lock (Gate) return _entries; } }
    public static string? Error { get; private set; }
    public static bool Loading { get; private set; }

    public static HubType? FindType(string type) => Types.GetValueOrDefault(type);

    /// <summary>Reads the index in the background, unless it has been read already and <paramref name="force"/> is false.</summary>
    public static void Refresh(bool force)
    {
        string index = RepositoryUrl.Trim();
        lock (Gate)
        {
            if (Loading || (_loaded && !force)) return;
            Loading = true;
            _loaded = true;
        }
        Task.Run(() =>
        {
            try
            {
                IReadOnlyList<HubEntry> entries = Read(index);
                lock (Gate) _entries = entries;
                Error = null;
            }
            catch (Exception e) when (e is IOException or JsonException or InvalidDataException or UnauthorizedAccessException or NotSupportedException)
            {
                // Entries already listed stay.
                Error = e.Message;
            }
            Loading = false;
        });
    }

    private static IReadOnlyList<HubEntry> Read(string index)
    {
        if (index.Length == 0) throw new InvalidDataException("No hub index is named (setting hub.repository).");
        if (index.Contains("://")) throw new NotSupportedException($"Only a local index file or folder is read, not {index}.");
        string file = Directory.Exists(index) ? Path.Combine(index, "index.json") : index;
        if (!File.Exists(file)) throw new FileNotFoundException($"No hub index at {file}.");
        string folder = Path.GetDirectoryName(Path.GetFullPath(file))!;
        if (JsonNode.Parse(File.ReadAllText(file)) is not JsonArray array)
            throw new InvalidDataException("The hub index is not a JSON array of entries.");

        var entries = new List<HubEntry>();
        var ids = new HashSet<string>(StringComparer.Ordinal);
        foreach (JsonObject item in array.OfType<JsonObject>())
        {
            string id = Text(item, "id");
            // The id names the install folder, so it must be a plain folder name.
            if (id.Length == 0 || id is "." or ".." || id.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || !ids.Add(id)) continue;
            string source = Path.GetFullPath(Path.Combine(folder, item["path"] is null ? id : Text(item, "path")));
            string icon = Text(item, "icon");
            string iconFile = icon.Length == 0 ? "" : Path.Combine(folder, icon);
            entries.Add(new HubEntry
            {
                Id = id,
                Name = Text(item, "name") is { Length: > 0 } name ? name : id,
                Type = Text(item, "type") is { Length: > 0 } type ? type : "mod",
                Authors = Text(item, "authors"),
                Description = Text(item, "description"),
                Tags = item["tags"] is JsonArray tags ? tags.OfType<JsonValue>().Select(t => t.ToString()).ToArray() : [],
                HasStars = item.ContainsKey("stars"),
                Stars = item["stars"] is JsonValue stars && stars.TryGetValue(out int count) ? count : null,
                RepositoryUrl = Text(item, "repository") is { Length: > 0 } repository ? repository : source,
                Warning = Text(item, "warning"),
                Commit = Text(item, "commit"),
                IconData = iconFile.Length > 0 && File.Exists(iconFile) ? File.ReadAllBytes(iconFile) : null,
                IconLoaded = true,
                Source = source,
            });
        }
        return entries;
    }

    private static string Text(JsonObject item, string key) =>
        item[key] is JsonValue value && value.TryGetValue(out string? text) ? text.Trim() : "";

    /// <summary>Notes which entry folders the install folders hold.</summary>
    public static void Scan()
    {
        var folders = new HashSet<string>(StringComparer.Ordinal);
        foreach (HubType type in Types.Values)
        {
            string root = Path.Combine(Settings.Folder, type.Folder);
            if (Directory.Exists(root))
                folders.UnionWith(Directory.EnumerateDirectories(root).Select(d => Path.GetFileName(d)));
        }
        lock (Gate) _folders = folders;
    }

    public static HubInstallState StateOf(HubEntry e)
    {
        lock (Gate)
        {
            if (!_folders.Contains(e.Id)) return HubInstallState.Missing;
        }
        if (!InstalledOption.Value.TryGetValue(e.Id, out string? commit)) return HubInstallState.Conflict;
        return commit == e.Commit ? HubInstallState.Installed : HubInstallState.Outdated;
    }

    public static HubJob? JobOf(HubEntry e) => Jobs.GetValueOrDefault(e.Id);

    /// <summary>Called each frame: settles finished installs and removals (their record in the settings, the folder scan).</summary>
    public static void Update()
    {
        bool changed = false;
        foreach ((string id, HubJob job) in Jobs)
        {
            if (!job.Done || job.Error is not null) continue;
            var installed = new Dictionary<string, string>(InstalledOption.Value, StringComparer.Ordinal);
            if (job.Removing) installed.Remove(id);
            else installed[id] = job.Commit;
            InstalledOption.Value = installed;
            Jobs.TryRemove(id, out _);
            changed = true;
        }
        if (changed) Scan();
    }

    /// <summary>Copies the entry's folder into its install folder in the background, replacing an older copy.</summary>
    public static void Install(HubEntry e)
    {
        var job = new HubJob { Commit = e.Commit };
        if (!Start(e, job)) return;
        Task.Run(() => Run(job, () =>
        {
            HubType type = FindType(e.Type) ?? throw new InvalidDataException($"Entries of type {e.Type} cannot be installed here.");
            if (!Directory.Exists(e.Source)) throw new DirectoryNotFoundException($"The hub has no files for {e.Name} at {e.Source}.");
            string root = Path.Combine(Settings.Folder, type.Folder);
            string target = Path.Combine(root, e.Id);
            // Copied aside first, so a half-copied entry never sits where the mods are read.
            string staging = Path.Combine(Settings.Folder, ".hub-staging", e.Id);
            if (Directory.Exists(staging)) Directory.Delete(staging, true);
            try
            {
                string[] files = Directory.GetFiles(e.Source, "*", SearchOption.AllDirectories);
                for (int i = 0; i < files.Length; i++)
                {
                    string to = Path.Combine(staging, Path.GetRelativePath(e.Source, files[i]));
                    Directory.CreateDirectory(Path.GetDirectoryName(to)!);
                    File.Copy(files[i], to);
                    job.Progress = (i + 1f) / files.Length;
                }
                Directory.CreateDirectory(staging);
                Directory.CreateDirectory(root);
                if (Directory.Exists(target)) Directory.Delete(target, true);
                Directory.Move(staging, target);
            }
            finally
            {
                if (Directory.Exists(staging)) Directory.Delete(staging, true);
            }
        }));
    }

    /// <summary>Deletes the entry's install folder in the background.</summary>
    public static void Uninstall(HubEntry e)
    {
        var job = new HubJob { Removing = true };
        if (!Start(e, job)) return;
        Task.Run(() => Run(job, () =>
        {
            string target = Path.Combine(Settings.Folder, (FindType(e.Type) ?? Types["mod"]).Folder, e.Id);
            if (Directory.Exists(target)) Directory.Delete(target, true);
        }));
    }

    /// <summary>Forgets a failed job, so the entry's actions come back.</summary>
    public static void DismissError(HubEntry e)
    {
        if (Jobs.TryGetValue(e.Id, out HubJob? job) && job.Error is not null) Jobs.TryRemove(e.Id, out _);
    }

    /// <summary>Registers the job unless one is still running for the entry (a failed one is replaced).</summary>
    private static bool Start(HubEntry e, HubJob job)
    {
        while (true)
        {
            if (Jobs.TryGetValue(e.Id, out HubJob? old))
            {
                if (old.Error is null) return false;
                if (Jobs.TryUpdate(e.Id, job, old)) return true;
            }
            else if (Jobs.TryAdd(e.Id, job)) return true;
        }
    }

    private static void Run(HubJob job, Action work)
    {
        try
        {
            work();
        }
        catch (Exception x) when (x is IOException or InvalidDataException or UnauthorizedAccessException)
        {
            job.Error = x.Message;
        }
        job.Done = true;
    }
}
