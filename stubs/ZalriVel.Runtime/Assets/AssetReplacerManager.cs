// Stand-in for the host runtime's asset replacer: finds, for what the game uses, the enabled pack that replaces it.
using ZalriVel.Runtime.Assets.Sfx;
using ZalriVel.Runtime.Assets.Textures;
using ZalriVel.Runtime.Assets.Xa;
using ZalriVel.Runtime.Config;

namespace ZalriVel.Runtime.Assets;

/// <summary>
/// The installed packs (folders and .zip files under <see cref="Folder"/>, by name), which of them are on,
/// and what they replace. Packs earlier by name win. <see cref="Generation"/> changes whenever a pack
/// changes, is turned on or off, or the folder is read again.
/// </summary>
public sealed class AssetReplacerManager
{
    public static AssetReplacerManager Instance { get; } = new();

    private readonly object _gate = new();
    private readonly Option<string[]> _disabled = new("assets.disabled_packs", []);
    private List<AssetPack> _packs = new();
    private List<(AssetPack Pack, PackContents Contents)> _enabled = new();
    private int _generation = -1;

    /// <summary>The packs folder: packs beside the settings file.</summary>
    public static string Folder => Path.Combine(Settings.Folder, "packs");

    public int Generation
    {
        get
        {
            lock (_gate) { if (_generation < 0) Reload(); return _generation; }
        }
    }

    public IReadOnlyList<AssetPack> Packs
    {
        get
        {
            lock (_gate) { if (_generation < 0) Reload(); return _packs; }
        }
    }

    public void SetPackEnabled(string id, bool enabled)
    {
        var set = new HashSet<string>(_disabled.Value);
        if (enabled) set.Remove(id);
        else set.Add(id);
        _disabled.Value = set.Order().ToArray();
        Changed();
    }

    /// <summary>Reads the packs folder again, and moves to the next generation.</summary>
    public void Changed()
    {
        lock (_gate) Reload();
    }

    private void Reload()
    {
        var disabled = new HashSet<string>(_disabled.Value);
        var packs = new List<AssetPack>();
        if (Directory.Exists(Folder))
        {
            foreach (string path in Directory.EnumerateFileSystemEntries(Folder).Order(StringComparer.OrdinalIgnoreCase))
            {
                if (!Directory.Exists(path) && !path.EndsWith(".zip", StringComparison.OrdinalIgnoreCase)) continue;
                string id = Path.GetFileNameWithoutExtension(path);
                if (packs.Any(p => p.Id == id)) continue;
                packs.Add(new AssetPack(path, !disabled.Contains(id)));
            }
        }
        _packs = packs;
        _enabled = packs.Where(p => p.Enabled).Select(p => (p, PackContents.Read(p))).ToList();
        _generation = Math.Max(_generation, 0) + 1;
    }

    private List<(AssetPack Pack, PackContents Contents)> Enabled
    {
        get { lock (_gate) { if (_generation < 0) Reload(); return _enabled; } }
    }

    /// <summary>The image that replaces a texture: a file for this color version first, else one for all of them.</summary>
    public TextureAsset? ResolveTexture(ulong index, ulong clut)
    {
        foreach (var (pack, c) in Enabled)
        {
            var t = c.Textures.FirstOrDefault(t => t.Index == index && t.Clut == clut && t.Mode == TextureMode.Image)
                ?? c.Textures.FirstOrDefault(t => t.Index == index && t.Clut == 0 && t.Mode == TextureMode.Image);
            if (t != null) return new TextureAsset(pack, t.File);
        }
        return null;
    }

    public SfxAsset? ResolveSfx(ulong hash)
    {
        foreach (var (pack, c) in Enabled)
            if (c.Sounds.FirstOrDefault(s => s.Hash == hash) is { } s)
                return new SfxAsset(pack.Id, s.File, s.Options);
        return null;
    }

    public XaEntry? ResolveCdda(int track) => ResolveMusic(e => e.Track == track);

    public XaEntry? ResolveXa(byte file, byte channel, int lba)
        => ResolveMusic(e => e.Track == null && e.FileNumber == file && e.Channel == channel && e.StartLba == lba);

    /// <summary>A stream entry of this file and channel that starts anywhere from firstLba to lastLba.</summary>
    public XaEntry? ResolveXaIn(byte file, byte channel, int firstLba, int lastLba)
        => ResolveMusic(e => e.Track == null && e.FileNumber == file && e.Channel == channel
            && e.StartLba >= firstLba && e.StartLba <= lastLba);

    private XaEntry? ResolveMusic(Func<XaEntryDto, bool> match)
    {
        foreach (var (pack, c) in Enabled)
            if (c.Music.FirstOrDefault(e => e.Audio != null && match(e)) is { } e)
                return new XaEntry(pack.Id, e);
        return null;
    }
}
