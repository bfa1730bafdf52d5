// Stand-in for the host runtime's record of the textures the game draws, filled by the GPU library stand-in.
using System.Runtime.InteropServices;

namespace ZalriVel.Runtime.Assets.Textures;

/// <summary>One texture the game drew: its hashes, size and an RGBA picture of it.</summary>
public sealed class SeenTexture
{
    public ulong IndexHash { get; init; }
    /// <summary>The palette's hash; 0 for a 15-bit texture, which has none.</summary>
    public ulong ClutHash { get; init; }
    public int W { get; init; }
    public int H { get; init; }
    public int Bpp { get; init; }
    /// <summary>A whole 256x256 texture page rather than one image on it.</summary>
    public bool IsPage { get; init; }
    /// <summary>Drawn into by the game (render targets), so not a replaceable image.</summary>
    public bool Dynamic { get; init; }
    public string? Group { get; init; }
    public long FirstSeen { get; init; }
    /// <summary>W*H*4 bytes of RGBA.</summary>
    public byte[] Thumb { get; init; } = [];
    /// <summary>The GL texture the interface uploaded the thumbnail to, 0 until then.</summary>
    public uint GlTex { get; set; }
}

/// <summary>
/// The textures seen while something collects them. The GPU library stand-in (LibGpu's DrawOTag and
/// DrawPrim) calls <see cref="See"/> for each textured primitive it is handed, with the UV rectangle the
/// primitive covers; hashes are FNV-1a over the texel indices and over the palette.
/// </summary>
public static class TextureRegistry
{
    public const int Capacity = 4096;
    private static readonly object Gate = new();
    private static readonly HashSet<object> Owners = new();
    private static readonly Dictionary<(ulong, ulong), SeenTexture> Seen = new();
    private static readonly List<uint> Orphans = new();
    private static long _clock;

    public static int Version { get; private set; }
    public static bool Collecting { get { lock (Gate) return Owners.Count > 0; } }

    /// <summary>Collection runs while at least one owner has it on.</summary>
    public static void Collect(object owner, bool on)
    {
        lock (Gate)
        {
            if (on) Owners.Add(owner);
            else Owners.Remove(owner);
        }
    }

    public static void Clear()
    {
        lock (Gate)
        {
            foreach (var t in Seen.Values) if (t.GlTex != 0) Orphans.Add(t.GlTex);
            Seen.Clear();
            Version++;
        }
    }

    public static IReadOnlyList<SeenTexture> Snapshot()
    {
        lock (Gate) return Seen.Values.ToList();
    }

    /// <summary>The GL textures of entries dropped since the last call, for the interface to delete.</summary>
    public static uint[] TakeOrphanTextures()
    {
        lock (Gate)
        {
            var dead = Orphans.ToArray();
            Orphans.Clear();
            return dead;
        }
    }

    /// <summary>
    /// Records the w x h image at (u, v) of the texture page at (pageX, pageY) in VRAM, with the
    /// palette at (clutX, clutY) for 4- and 8-bit images.
    /// </summary>
    public static SeenTexture? See(ushort[] vram, int pageX, int pageY, int bpp, int clutX, int clutY,
        int u, int v, int w, int h, string? group = null)
    {
        if (!Collecting || w <= 0 || h <= 0) return null;
        int colors = bpp == 4 ? 16 : bpp == 8 ? 256 : 0;
        var index = new ushort[w * h];
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
                index[y * w + x] = Texel(vram, pageX, pageY, bpp, u + x, v + y);
        var clut = new ushort[colors];
        for (int i = 0; i < colors; i++) clut[i] = Vram(vram, clutX + i, clutY);
        ulong indexHash = Fnv(MemoryMarshal.AsBytes(index.AsSpan())), clutHash = colors == 0 ? 0 : Fnv(MemoryMarshal.AsBytes(clut.AsSpan()));

        lock (Gate)
        {
            if (Seen.TryGetValue((indexHash, clutHash), out var known)) return known;
            var thumb = new byte[w * h * 4];
            for (int i = 0; i < index.Length; i++)
                Rgba(colors == 0 ? index[i] : clut[index[i]], thumb.AsSpan(i * 4));
            var t = new SeenTexture
            {
                IndexHash = indexHash, ClutHash = clutHash, W = w, H = h, Bpp = bpp,
                IsPage = w == 256 && h == 256, Group = group, FirstSeen = ++_clock, Thumb = thumb,
            };
            if (Seen.Count >= Capacity)
            {
                var oldest = Seen.MinBy(e => e.Value.FirstSeen);
                if (oldest.Value.GlTex != 0) Orphans.Add(oldest.Value.GlTex);
                Seen.Remove(oldest.Key);
            }
            Seen[(indexHash, clutHash)] = t;
            Version++;
            return t;
        }
    }

    private static ushort Vram(ushort[] vram, int x, int y) => vram[(y & 511) * Gpu.VramWidth + (x & 1023)];

    /// <summary>A texel: a palette index for 4 and 8 bits (4 or 2 to a VRAM word), else the 15-bit color.</summary>
    private static ushort Texel(ushort[] vram, int pageX, int pageY, int bpp, int x, int y) => bpp switch
    {
        4 => (ushort)((Vram(vram, pageX + x / 4, pageY + y) >> ((x & 3) * 4)) & 0xF),
        8 => (ushort)((Vram(vram, pageX + x / 2, pageY + y) >> ((x & 1) * 8)) & 0xFF),
        _ => Vram(vram, pageX + x, pageY + y),
    };

    /// <summary>15-bit BGR to RGBA; color 0 is the console's transparent color.</summary>
    internal static void Rgba(ushort c, Span<byte> o)
    {
        o[0] = (byte)((c & 31) * 255 / 31);
        o[1] = (byte)(((c >> 5) & 31) * 255 / 31);
        o[2] = (byte)(((c >> 10) & 31) * 255 / 31);
        o[3] = (byte)(c == 0 ? 0 : 255);
    }

    /// <summary>FNV-1a over the bytes (VRAM words low byte first); the sound-effect record hashes its samples with it too.</summary>
    internal static ulong Fnv(ReadOnlySpan<byte> data)
    {
        ulong h = 14695981039346656037;
        foreach (byte d in data) h = (h ^ d) * 1099511628211;
        return h;
    }
}
