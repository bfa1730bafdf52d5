// Stand-in for the host runtime's pack reader: what one pack replaces.
using System.Globalization;
using ZalriVel.Runtime.Assets.Textures;
using ZalriVel.Runtime.Assets.Xa;

namespace ZalriVel.Runtime.Assets;

/// <summary>
/// A pack's replacements, read from its files: textures/&lt;index&gt;.png (every color version) or
/// textures/&lt;index&gt;_&lt;clut&gt;.png (one), sounds/&lt;hash&gt;.wav|.ogg, and the music entries of pack.json.
/// Hashes are 16 hex digits.
/// </summary>
public sealed class PackContents
{
    public static readonly string[] ImageTypes = [".png", ".jpg", ".jpeg", ".bmp", ".tga"];
    public static readonly string[] AudioTypes = [".wav", ".ogg"];

    public sealed class Texture
    {
        public ulong Index;
        public ulong Clut;
        public TextureMode Mode;
        public string File = "";
    }

    public sealed class Sound
    {
        public ulong Hash;
        public string File = "";
        public SfxEntryDto? Options;
    }

    public List<Texture> Textures = new();
    public List<Sound> Sounds = new();
    public List<XaEntryDto> Music = new();

    public static PackContents Read(AssetPack pack)
    {
        var c = new PackContents();
        foreach (string file in pack.Files())
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            string name = Path.GetFileNameWithoutExtension(file);
            if (file.StartsWith("textures/", StringComparison.OrdinalIgnoreCase) && ImageTypes.Contains(ext))
            {
                string[] parts = name.Split('_');
                if (!TryHash(parts[0], out ulong index)) continue;
                ulong clut = 0;
                if (parts.Length > 1 && !TryHash(parts[1], out clut)) continue;
                c.Textures.Add(new Texture { Index = index, Clut = clut, Mode = TextureMode.Image, File = file });
            }
            else if (file.StartsWith("sounds/", StringComparison.OrdinalIgnoreCase) && AudioTypes.Contains(ext) && TryHash(name, out ulong hash))
            {
                c.Sounds.Add(new Sound
                {
                    Hash = hash,
                    File = file,
                    Options = pack.Manifest.Sounds.FirstOrDefault(s => TryHash(s.Hash, out ulong h) && h == hash),
                });
            }
        }
        c.Music.AddRange(pack.Manifest.Music);
        return c;
    }

    internal static bool TryHash(string s, out ulong hash)
        => ulong.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hash);
}
