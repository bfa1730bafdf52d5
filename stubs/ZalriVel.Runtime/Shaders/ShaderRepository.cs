// Stand-in for the host runtime's shader repository: a catalog of presets read from a local folder or archive, no network.
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace ZalriVel.Runtime.Shaders;

/// <summary>A preset the repository offers: its path in the repository, its name, folder and top-level category.</summary>
public sealed record CatalogEntry(string Category, string Name, string Folder, string Path)
{
    /// <summary>Where the preset goes, relative to the shaders folder: under the repository's name.</summary>
    internal string Local { get; init; } = Path;
}

public sealed class InstallResult
{
    public string Name { get; init; } = "";
    public string? Error { get; init; }
}

/// <summary>
/// The presets in the repository that <see cref="ShaderManager.RepositoryUrl"/> names: a local folder,
/// or a .zip archive of one. The catalog is read in the background; an install copies a preset with
/// every file it names (passes, textures, referenced presets, included sources) into the shaders folder.
/// </summary>
public sealed partial class ShaderRepository
{
    /// <summary>The most presets a catalog lists.</summary>
    private const int MaxEntries = 20000;

    private readonly object _gate = new();
    private readonly ConcurrentDictionary<string, string> _progress = new();
    private IReadOnlyList<CatalogEntry> _entries = [];
    private IReadOnlyList<string> _categories = [];
    private int _generation;
    private bool _loaded;
    private int _version;

    public IReadOnlyList<CatalogEntry> Entries { get { lock (_gate) return _entries; } }
    public IReadOnlyList<string> Categories { get { lock (_gate) return _categories; } }
    public bool Busy { get; private set; }
    public DateTime? Fetched { get; private set; }
    public bool Truncated { get; private set; }
    public string? Error { get; private set; }
    public int Version => Volatile.Read(ref _version);
    public InstallResult? LastInstall { get; private set; }

    /// <summary>True when the configured address parses.</summary>
    public bool Valid => TryParse(ShaderManager.RepositoryUrl, out _, out _);

    /// <summary>The repository as owner/name, with its branch where one is named.</summary>
    public string Label
    {
        get
        {
            if (!TryParse(ShaderManager.RepositoryUrl, out string owner, out string name)) return ShaderManager.RepositoryUrl;
            return ShaderManager.RepositoryBranch.Length == 0 ? $"{owner}/{name}" : $"{owner}/{name}@{ShaderManager.RepositoryBranch}";
        }
    }

    /// <summary>
    /// Splits a repository address into owner and name: a web address's first two path segments
    /// (a trailing .git dropped), or a local path's parent folder and last part (a .zip extension dropped).
    /// </summary>
    public static bool TryParse(string url, out string owner, out string name)
    {
        owner = name = "";
        url = url.Trim();
        if (url.Length == 0) return false;
        if (url.Contains("://"))
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri? uri) || uri.IsFile) return false;
            string[] segments = uri.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (segments.Length < 2) return false;
            owner = segments[0];
            name = segments[1].EndsWith(".git", StringComparison.OrdinalIgnoreCase) ? segments[1][..^4] : segments[1];
            return name.Length > 0;
        }
        try
        {
            string full = System.IO.Path.GetFullPath(url).TrimEnd('/', '\\');
            name = full.EndsWith(".zip", StringComparison.OrdinalIgnoreCase)
                ? System.IO.Path.GetFileNameWithoutExtension(full)
                : System.IO.Path.GetFileName(full);
            owner = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(full) ?? "");
        }
        catch (Exception e) when (e is ArgumentException or NotSupportedException or PathTooLongException)
        {
            return false;
        }
        return name.Length > 0;
    }

    /// <summary>Reads the catalog unless it has been read since the repository was named.</summary>
    public void EnsureLoaded()
    {
        if (!_loaded) Refresh();
    }

    /// <summary>Reads the catalog again in the background.</summary>
    public void Refresh()
    {
        string url = ShaderManager.RepositoryUrl.Trim();
        int generation;
        lock (_gate)
        {
            if (Busy || !TryParse(url, out _, out string name)) return;
            Busy = true;
            _loaded = true;
            generation = _generation;
            Task.Run(() => Read(url, name, generation));
        }
    }

    internal void Reset()
    {
        lock (_gate)
        {
            _generation++;
            _loaded = false;
            Busy = false;
            _entries = [];
            _categories = [];
            Fetched = null;
            Truncated = false;
            Error = null;
            Interlocked.Increment(ref _version);
        }
    }

    private void Read(string url, string name, int generation)
    {
        List<CatalogEntry> entries = [];
        string? error = null;
        bool truncated = false;
        try
        {
            using Source source = Source.Of(url);
            foreach (string path in source.Files().Where(f => f.EndsWith(".slangp", StringComparison.OrdinalIgnoreCase)).Order(StringComparer.Ordinal))
            {
                if (entries.Count == MaxEntries)
                {
                    truncated = true;
                    break;
                }
                int slash = path.LastIndexOf('/');
                string folder = slash < 0 ? "" : path[..slash];
                int first = path.IndexOf('/');
                entries.Add(new CatalogEntry(first < 0 ? "" : path[..first], System.IO.Path.GetFileNameWithoutExtension(path), folder, path)
                {
                    Local = name + "/" + path,
                });
            }
        }
        catch (Exception e) when (e is IOException or InvalidDataException or UnauthorizedAccessException or NotSupportedException)
        {
            error = e.Message;
        }
        lock (_gate)
        {
            if (generation != _generation) return;
            if (error is null)
            {
                _entries = entries;
                _categories = entries.Select(e => e.Category).Where(c => c.Length > 0).Distinct().Order(StringComparer.OrdinalIgnoreCase).ToList();
                Fetched = DateTime.Now;
                Truncated = truncated;
            }
            Error = error;
            Busy = false;
            Interlocked.Increment(ref _version);
        }
    }

    /// <summary>How far the entry's install has got ("copied/total" files), or null when it is not installing.</summary>
    public string? Progress(CatalogEntry e) => _progress.TryGetValue(e.Path, out string? progress) ? progress : null;

    public bool IsInstalled(CatalogEntry e) => File.Exists(System.IO.Path.Combine(ShaderManager.Folder, LocalRelative(e)));

    /// <summary>The path the entry installs to, relative to the shaders folder.</summary>
    public string LocalRelative(CatalogEntry e) => e.Local;

    /// <summary>Copies the preset and the files it needs into the shaders folder, in the background.</summary>
    public void Install(CatalogEntry e)
    {
        if (!_progress.TryAdd(e.Path, "0/?")) return;
        string url = ShaderManager.RepositoryUrl.Trim();
        Task.Run(() =>
        {
            string? error = null;
            try
            {
                using Source source = Source.Of(url);
                List<string> files = Needed(source, e.Path);
                string root = System.IO.Path.Combine(ShaderManager.Folder, e.Local[..^e.Path.Length]);
                for (int i = 0; i < files.Count; i++)
                {
                    _progress[e.Path] = $"{i}/{files.Count}";
                    string target = System.IO.Path.Combine(root, files[i]);
                    Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target)!);
                    using Stream from = source.Open(files[i]);
                    using FileStream to = File.Create(target);
                    from.CopyTo(to);
                }
            }
            catch (Exception x) when (x is IOException or InvalidDataException or UnauthorizedAccessException or NotSupportedException)
            {
                error = x.Message;
            }
            LastInstall = new InstallResult { Name = e.Name, Error = error };
            ShaderManager.Library.Refresh();
            _progress.TryRemove(e.Path, out _);
        });
    }

    [GeneratedRegex("""^\s*#\s*include\s+"([^"]+)"\s*$""", RegexOptions.Multiline)]
    private static partial Regex IncludeLine();

    /// <summary>
    /// The preset and, in order found, each repository file it needs: every preset value or
    /// <c>#reference</c> that names a file in the repository, and the sources the shaders include.
    /// The preset itself comes last, so it is only in place once its files are.
    /// </summary>
    private static List<string> Needed(Source source, string preset)
    {
        var found = new List<string>();
        var seen = new HashSet<string>(StringComparer.Ordinal) { preset };
        var pending = new Stack<string>();
        pending.Push(preset);
        while (pending.Count > 0)
        {
            string file = pending.Pop();
            if (!source.Exists(file)) throw new FileNotFoundException($"The repository has no {file}.");
            if (file != preset) found.Add(file);
            IEnumerable<string> names;
            string text;
            using (var reader = new StreamReader(source.Open(file))) text = reader.ReadToEnd();
            if (file.EndsWith(".slangp", StringComparison.OrdinalIgnoreCase))
            {
                names = text.Split('\n').Select(l => l.Trim()).Select(l =>
                    l.StartsWith("#reference", StringComparison.Ordinal) ? l["#reference".Length..]
                    : l.Length > 0 && l[0] != '#' && l.IndexOf('=') > 0 ? l[(l.IndexOf('=') + 1)..]
                    : "").Select(v => v.Trim().Trim('"')).Where(v => v.Length > 0);
            }
            else if (file.EndsWith(".slang", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".inc", StringComparison.OrdinalIgnoreCase)
                     || file.EndsWith(".h", StringComparison.OrdinalIgnoreCase))
            {
                names = IncludeLine().Matches(text).Select(m => m.Groups[1].Value);
            }
            else continue;
            foreach (string name in names)
            {
                if (Resolve(file, name) is { } path && seen.Add(path) && (source.Exists(path) || IsShader(name)))
                    pending.Push(path);
            }
        }
        found.Add(preset);
        return found;
    }

    /// <summary>A named shader source must be there; other values name files only when the file exists.</summary>
    private static bool IsShader(string name) =>
        name.EndsWith(".slang", StringComparison.OrdinalIgnoreCase) || name.EndsWith(".slangp", StringComparison.OrdinalIgnoreCase);

    /// <summary>A path named in <paramref name="from"/>, as a repository path; null when it leaves the repository.</summary>
    private static string? Resolve(string from, string name)
    {
        var parts = new List<string>(from.Split('/')[..^1]);
        foreach (string part in name.Replace('\\', '/').Split('/'))
        {
            if (part is "" or ".") continue;
            if (part == "..")
            {
                if (parts.Count == 0) return null;
                parts.RemoveAt(parts.Count - 1);
            }
            else parts.Add(part);
        }
        return parts.Count == 0 ? null : string.Join('/', parts);
    }

    /// <summary>The repository's files: a folder's, or a zip archive's (its single top folder, if any, taken as the root).</summary>
    private abstract class Source : IDisposable
    {
        public static Source Of(string url)
        {
            if (url.Contains("://"))
                throw new NotSupportedException($"Only a local folder or .zip archive is read, not {url}.");
            if (Directory.Exists(url)) return new FolderSource(System.IO.Path.GetFullPath(url));
            if (File.Exists(url)) return new ZipSource(ZipFile.OpenRead(url));
            throw new DirectoryNotFoundException($"No folder or archive at {url}.");
        }

        public abstract IEnumerable<string> Files();
        public abstract bool Exists(string path);
        public abstract Stream Open(string path);
        public virtual void Dispose() { }
    }

    private sealed class FolderSource(string root) : Source
    {
        public override IEnumerable<string> Files() =>
            Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories).Select(f => System.IO.Path.GetRelativePath(root, f).Replace('\\', '/'));

        public override bool Exists(string path) => File.Exists(System.IO.Path.Combine(root, path));
        public override Stream Open(string path) => File.OpenRead(System.IO.Path.Combine(root, path));
    }

    private sealed class ZipSource : Source
    {
        private readonly ZipArchive _zip;
        private readonly Dictionary<string, ZipArchiveEntry> _files = new(StringComparer.Ordinal);

        public ZipSource(ZipArchive zip)
        {
            _zip = zip;
            var files = zip.Entries.Where(e => !e.FullName.EndsWith('/')).ToList();
            string[] tops = files.Select(e => e.FullName.Split('/')[0]).Distinct().ToArray();
            int strip = tops.Length == 1 && files.All(e => e.FullName.Contains('/')) ? tops[0].Length + 1 : 0;
            foreach (ZipArchiveEntry e in files) _files[e.FullName[strip..]] = e;
        }

        public override IEnumerable<string> Files() => _files.Keys;
        public override bool Exists(string path) => _files.ContainsKey(path);
        public override Stream Open(string path) =>
            _files.TryGetValue(path, out ZipArchiveEntry? e) ? e.Open() : throw new FileNotFoundException($"The archive has no {path}.");
        public override void Dispose() => _zip.Dispose();
    }
}
