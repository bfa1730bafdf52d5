// Stand-in for the host runtime's asset packs: a pack is a folder (or a .zip) under the packs folder,
// holding pack.json and the replacement files.
using System.IO.Compression;
using System.Text.Json;
using ZalriVel.Runtime.Assets.Textures;
using ZalriVel.Runtime.Assets.Xa;

namespace ZalriVel.Runtime.Assets;

/// <summary>A pack's pack.json: what it is, and the options of its replacements.</summary>
public sealed class PackManifest
{
    public string? Name { get; set; }
    public string? Author { get; set; }
    public string? Version { get; set; }
    public string? Description { get; set; }
    public List<TextureEntryDto> Textures { get; set; } = new();
    public List<SfxEntryDto> Sounds { get; set; } = new();
    public List<XaEntryDto> Music { get; set; } = new();
}

/// <summary>The options of one sound replacement; Hash is the original sample's hash in hex.</summary>
public sealed class SfxEntryDto
{
    public string Hash { get; set; } = "";
    public float? Gain { get; set; }
    public bool? PitchFollow { get; set; }
}

/// <summary>One installed pack.</summary>
public sealed class AssetPack
{
    public const string ManifestFile = "pack.json";
    public const string IconFile = "icon.png";
    internal static readonly JsonSerializerOptions Json = new() { WriteIndented = true, DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull };

    internal AssetPack(string path, bool enabled)
    {
        Path = path;
        IsZip = path.EndsWith(".zip", StringComparison.OrdinalIgnoreCase);
        Id = System.IO.Path.GetFileNameWithoutExtension(path);
        Enabled = enabled;
        byte[]? manifest = ReadAsset(ManifestFile);
        Manifest = manifest == null ? new PackManifest() : JsonSerializer.Deserialize<PackManifest>(manifest, Json) ?? new PackManifest();
        Icon = ReadAsset(IconFile);
    }

    /// <summary>The folder or zip name, unique among the packs.</summary>
    public string Id { get; }
    public string Path { get; }
    public bool IsZip { get; }
    public bool Enabled { get; }
    /// <summary>Only unpacked packs can be changed.</summary>
    public bool Editable => !IsZip;
    public PackManifest Manifest { get; }
    public byte[]? Icon { get; internal set; }
    public string DisplayName => string.IsNullOrWhiteSpace(Manifest.Name) ? Id : Manifest.Name!;

    /// <summary>A file of the pack by its relative path, or null where it has none.</summary>
    public byte[]? ReadAsset(string file)
    {
        file = file.Replace('\\', '/');
        if (IsZip)
        {
            using var zip = ZipFile.OpenRead(Path);
            var entry = zip.GetEntry(file);
            if (entry == null) return null;
            using var s = entry.Open();
            using var ms = new MemoryStream();
            s.CopyTo(ms);
            return ms.ToArray();
        }
        string full = System.IO.Path.Combine(Path, file);
        return File.Exists(full) ? File.ReadAllBytes(full) : null;
    }

    internal IEnumerable<string> Files()
    {
        if (IsZip)
        {
            using var zip = ZipFile.OpenRead(Path);
            return zip.Entries.Where(e => e.Name.Length > 0).Select(e => e.FullName).ToList();
        }
        return Directory.EnumerateFiles(Path, "*", SearchOption.AllDirectories)
            .Select(f => System.IO.Path.GetRelativePath(Path, f).Replace('\\', '/')).ToList();
    }
}
