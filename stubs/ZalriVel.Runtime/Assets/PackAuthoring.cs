// Stand-in for the host runtime's pack authoring: creates and changes packs in the packs folder.
using System.Diagnostics;
using System.IO.Compression;
using System.Text.Json;
using StbImageWriteSharp;
using ZalriVel.Runtime.Assets.Sfx;
using ZalriVel.Runtime.Assets.Textures;
using ZalriVel.Runtime.Assets.Xa;

namespace ZalriVel.Runtime.Assets;

/// <summary>
/// Every change to a pack: files are copied into its folder under the names <see cref="PackContents"/>
/// reads, options go into its pack.json, and each change moves the manager to a new generation.
/// </summary>
public static class PackAuthoring
{
    private static AssetReplacerManager Manager => AssetReplacerManager.Instance;

    /// <summary>A new, empty pack named <paramref name="name"/>, in a folder named after it.</summary>
    public static AssetPack Create(string name)
    {
        string id = new string(name.Trim().ToLowerInvariant().Select(c => char.IsLetterOrDigit(c) ? c : '-').ToArray()).Trim('-');
        if (id.Length == 0) id = "pack";
        string path = Path.Combine(AssetReplacerManager.Folder, id);
        for (int n = 2; Directory.Exists(path) || File.Exists(path + ".zip"); n++)
            path = Path.Combine(AssetReplacerManager.Folder, $"{id}-{n}");
        Directory.CreateDirectory(path);
        File.WriteAllText(Path.Combine(path, AssetPack.ManifestFile),
            JsonSerializer.Serialize(new PackManifest { Name = name.Trim() }, AssetPack.Json));
        Manager.Changed();
        return Manager.Packs.First(p => p.Path == path);
    }

    /// <summary>Opens a file, folder or address with the desktop's handler.</summary>
    public static void OpenExternal(string pathOrUrl)
    {
        try { Process.Start(new ProcessStartInfo("xdg-open", pathOrUrl) { UseShellExecute = false })?.Dispose(); }
        catch (System.ComponentModel.Win32Exception) { }
    }

    /// <summary>Unpacks a zipped pack into a folder beside it and removes the zip; null with the reason on failure.</summary>
    public static AssetPack? Unpack(AssetPack pack, out string? error)
    {
        error = null;
        string target = Path.ChangeExtension(pack.Path, null);
        try
        {
            if (Directory.Exists(target)) throw new IOException("a folder named " + Path.GetFileName(target) + " is already there");
            ZipFile.ExtractToDirectory(pack.Path, target);
            File.Delete(pack.Path);
        }
        catch (Exception e) when (e is IOException or InvalidDataException or UnauthorizedAccessException)
        {
            error = e.Message;
            return null;
        }
        Manager.Changed();
        return Manager.Packs.FirstOrDefault(p => p.Path == target);
    }

    public static string FullPath(AssetPack pack, string file) => Path.Combine(pack.Path, file);

    /// <summary>Writes pack.json.</summary>
    public static void Save(AssetPack pack)
    {
        File.WriteAllText(FullPath(pack, AssetPack.ManifestFile), JsonSerializer.Serialize(pack.Manifest, AssetPack.Json));
        Manager.Changed();
    }

    public static void SetIcon(AssetPack pack, string image)
    {
        byte[] png = Png(image);
        File.WriteAllBytes(FullPath(pack, AssetPack.IconFile), png);
        pack.Icon = png;
        Manager.Changed();
    }

    public static void ExportZip(AssetPack pack, string zip)
    {
        File.Delete(zip);
        ZipFile.CreateFromDirectory(pack.Path, zip);
    }

    public static void Delete(AssetPack pack)
    {
        if (pack.IsZip) File.Delete(pack.Path);
        else Directory.Delete(pack.Path, true);
        Manager.Changed();
    }

    public static void RemoveFile(AssetPack pack, string file)
    {
        File.Delete(FullPath(pack, file));
        pack.Manifest.Textures.RemoveAll(t => t.File == file);
        Save(pack);
    }

    // Textures.

    /// <summary>Copies an image in as the replacement of one color version (paletteOnly) or all of them.</summary>
    public static void SetTexture(AssetPack pack, ulong index, ulong clut, bool paletteOnly, string file)
    {
        string name = TextureFile(index, clut, paletteOnly, Path.GetExtension(file).ToLowerInvariant());
        Directory.CreateDirectory(FullPath(pack, "textures"));
        foreach (string old in PackContents.ImageTypes.Select(e => Path.ChangeExtension(name, e)))
            if (old != name) File.Delete(FullPath(pack, old));
        File.Copy(file, FullPath(pack, name), true);
        Manager.Changed();
    }

    /// <summary>Writes the seen original into the pack as its replacement to edit, and returns its full path.</summary>
    public static string WriteOriginal(AssetPack pack, SeenTexture texture, bool paletteOnly)
    {
        string name = TextureFile(texture.IndexHash, texture.ClutHash, paletteOnly, ".png");
        Directory.CreateDirectory(FullPath(pack, "textures"));
        ExportOriginal(texture, FullPath(pack, name));
        Manager.Changed();
        return FullPath(pack, name);
    }

    public static void ExportOriginal(SeenTexture texture, string target)
    {
        using var s = File.Create(target);
        new ImageWriter().WritePng(texture.Thumb, texture.W, texture.H, ColorComponents.RedGreenBlueAlpha, s);
    }

    private static string TextureFile(ulong index, ulong clut, bool paletteOnly, string ext)
        => paletteOnly ? $"textures/{index:x16}_{clut:x16}{ext}" : $"textures/{index:x16}{ext}";

    public static TextureEntryDto? TextureOptions(AssetPack pack, string file)
        => pack.Manifest.Textures.FirstOrDefault(t => t.File == file);

    /// <summary>The file's options entry, added to the manifest when it has none yet.</summary>
    public static TextureEntryDto EditTextureOptions(AssetPack pack, PackContents.Texture file)
    {
        var entry = TextureOptions(pack, file.File);
        if (entry == null) pack.Manifest.Textures.Add(entry = new TextureEntryDto { File = file.File });
        return entry;
    }

    /// <summary>Saves the entry; one left with no options is dropped.</summary>
    public static void SaveTextureOptions(AssetPack pack, TextureEntryDto entry)
    {
        if (entry.Expand == null && entry.Scale == null && entry.Filter == null) pack.Manifest.Textures.Remove(entry);
        Save(pack);
    }

    // Sounds.

    public static void SetSound(AssetPack pack, ulong hash, string file)
    {
        AudioClip.Decode(file, File.ReadAllBytes(file));
        string name = $"sounds/{hash:x16}{Path.GetExtension(file).ToLowerInvariant()}";
        Directory.CreateDirectory(FullPath(pack, "sounds"));
        foreach (string ext in PackContents.AudioTypes) File.Delete(FullPath(pack, $"sounds/{hash:x16}{ext}"));
        File.Copy(file, FullPath(pack, name), true);
        Manager.Changed();
    }

    public static void RemoveSound(AssetPack pack, PackContents.Sound sound)
    {
        File.Delete(FullPath(pack, sound.File));
        pack.Manifest.Sounds.RemoveAll(s => PackContents.TryHash(s.Hash, out ulong h) && h == sound.Hash);
        Save(pack);
    }

    /// <summary>The sound's options entry, added to the manifest when it has none yet.</summary>
    public static SfxEntryDto SoundOptions(AssetPack pack, ulong hash)
    {
        var entry = pack.Manifest.Sounds.FirstOrDefault(s => PackContents.TryHash(s.Hash, out ulong h) && h == hash);
        if (entry == null) pack.Manifest.Sounds.Add(entry = new SfxEntryDto { Hash = hash.ToString("x16") });
        return entry;
    }

    /// <summary>Saves the original sample as a WAV file.</summary>
    public static void ExportOriginal(SeenSample sample, string target)
        => WavWriter.Write(target, new AudioClip { Pcm = SpuAdpcm.Decode(sample.Adpcm), Channels = 1, Rate = sample.NaturalRate });

    // Music.

    public static XaEntryDto? MusicFor(AssetPack pack, DiscAudioTrack track)
        => pack.Manifest.Music.FirstOrDefault(e => track.Kind == DiscAudioKind.Cdda
            ? e.Track == track.Number
            : e.Track == null && e.FileNumber == track.File && e.Channel == track.Channel && e.StartLba == track.StartLba);

    public static void SetMusic(AssetPack pack, DiscAudioTrack track, string source)
    {
        var entry = MusicFor(pack, track) ?? (track.Kind == DiscAudioKind.Cdda
            ? new XaEntryDto { Track = track.Number }
            : new XaEntryDto { FileNumber = track.File, Channel = track.Channel, StartLba = track.StartLba });
        SetMusic(pack, entry, track.Kind == DiscAudioKind.Cdda ? $"cd_track{track.Number:00}" : $"xa_f{track.File}_c{track.Channel}_{track.StartLba}", source);
    }

    public static void SetMusic(AssetPack pack, SeenStream stream, string source)
    {
        var entry = pack.Manifest.Music.FirstOrDefault(e => e.Track == null && e.FileNumber == stream.File
                && e.Channel == stream.Channel && e.StartLba == stream.StartLba)
            ?? new XaEntryDto { FileNumber = stream.File, Channel = stream.Channel, StartLba = stream.StartLba };
        SetMusic(pack, entry, $"xa_f{stream.File}_c{stream.Channel}_{stream.StartLba}", source);
    }

    private static void SetMusic(AssetPack pack, XaEntryDto entry, string name, string source)
    {
        AudioClip.Decode(source, File.ReadAllBytes(source));
        if (entry.Audio != null) File.Delete(FullPath(pack, entry.Audio));
        entry.Audio = $"music/{name}{Path.GetExtension(source).ToLowerInvariant()}";
        Directory.CreateDirectory(FullPath(pack, "music"));
        File.Copy(source, FullPath(pack, entry.Audio), true);
        if (!pack.Manifest.Music.Contains(entry)) pack.Manifest.Music.Add(entry);
        Save(pack);
    }

    public static void RemoveMusic(AssetPack pack, XaEntryDto entry)
    {
        if (entry.Audio != null) File.Delete(FullPath(pack, entry.Audio));
        pack.Manifest.Music.Remove(entry);
        Save(pack);
    }

    /// <summary>An image file as PNG bytes (other formats are decoded and written again).</summary>
    private static byte[] Png(string image)
    {
        byte[] bytes = File.ReadAllBytes(image);
        if (Path.GetExtension(image).Equals(".png", StringComparison.OrdinalIgnoreCase)) return bytes;
        var decoded = StbImageSharp.ImageResult.FromMemory(bytes, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
        using var ms = new MemoryStream();
        new ImageWriter().WritePng(decoded.Data, decoded.Width, decoded.Height, ColorComponents.RedGreenBlueAlpha, ms);
        return ms.ToArray();
    }
}
